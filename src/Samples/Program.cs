/*
 * Sample entry point. Main builds an 800 by 600 ApplicationForm and installs the Finial GridBag
 * layout as its control overlay. It puts a text box and a button in the workspace cell and a
 * three-item list box in the left cell. The button and the Hello menu item write into the text
 * box, Exit closes the form, and the form is then handed to Application.Run.
 */
using System.Collections;
using System.Drawing;

namespace quavono.Samples
{
	/// <summary>
	/// Starts the toolkit: an ApplicationForm with a menu bar and one GridBag layout holding a
	/// text box, a list box and a button.
	/// </summary>
	public class Program
	{
		private class ClickController : Controller
		{
			private TextBox _TextBox;

			public ClickController(TextButton aButton, TextBox aTextBox) : base(aButton)
			{
				_TextBox = aTextBox;
			}

			protected override void OnClick()
			{
				_TextBox.Text = "Button clicked";
			}
		}

		[System.STAThread]
		public static void Main()
		{
			ApplicationForm lForm = new ApplicationForm();
			lForm.Text = "quavono sample";
			lForm.Bounds.Size = new Size(800, 600);

			Finial lLayout = GridBagLayouts.Finial;
			lForm.ControlOverlay = lLayout;

			TextBox lTextBox = new TextBox();
			lTextBox.Text = "Type here";
			lTextBox.Bounds.Location = new Point(10, 10);
			lTextBox.Parent = lLayout.WorkspaceCell;

			TextButton lButton = new TextButton("Click me");
			lButton.Bounds.Location = new Point(10, 40);
			lButton.Parent = lLayout.WorkspaceCell;
			// The controller is not kept in a variable; its base constructor receives the button,
			// and its OnClick writes into the text box.
			new ClickController(lButton, lTextBox);

			ListBox lListBox = new ListBox();
			lListBox.Model = new StandardListBoxModel(new ArrayList(new string[] { "One", "Two", "Three" }));
			lListBox.Bounds.Size = new Size(150, 120);
			lListBox.Parent = lLayout.LeftCell;

			MenuModel lMenuModel = new MenuModel();
			Menu lFile = new Menu("&File");
			MenuItem lHello = new MenuItem("&Hello", new ShortcutKey(KeyValue.Ctrl, KeyValue.H));
			lHello.Selected += delegate(MenuItem aMenuItem) { lTextBox.Text = "Hello from the menu"; };
			lFile.MenuItems.Add(lHello);
			MenuItem lExit = new MenuItem("E&xit");
			lExit.Selected += delegate(MenuItem aMenuItem) { lForm.WindowsForm.Close(); };
			lFile.MenuItems.Add(lExit);
			lMenuModel.Menus.Add(lFile);
			// The Edit menu gets no items; only File carries actions.
			lMenuModel.Menus.Add(new Menu("&Edit"));
			lForm.MenuModel = lMenuModel;

			System.Windows.Forms.Application.Run(lForm);
		}
	}
}
