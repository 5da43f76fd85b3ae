/*
 * Checks two behaviours of a shown ApplicationForm. With a menu model and a layout set, the
 * menubar is placed in the layout's menubar cell, and the cells and the popup overlay cover the
 * whole client area. A Ctrl+H key sequence fed to the form's keyboard selects the menu item that
 * carries that shortcut.
 */
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class FormLayoutTests
	{
		[Fact]
		public void ShownApplicationFormPutsMenubarInItsCellAndLayoutFillsClientArea()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				lForm.Bounds.Size = new Size(800, 600);
				Finial lLayout = GridBagLayouts.Finial;
				lForm.ControlOverlay = lLayout;
				MenuModel lMenuModel = new MenuModel();
				lMenuModel.Menus.Add(new Menu("&File"));
				lForm.MenuModel = lMenuModel;
				TestForms.Show(lForm);

				Assert.Same(lLayout.MenubarCell, lForm.Menubar.Parent);
				Rectangle lUnion = Rectangle.Empty;
				// Starts from the first cell's rectangle rather than uniting with Rectangle.Empty,
				// whose corner at 0,0 would always be included.
				foreach (Cell lCell in lLayout.Cells)
					lUnion = lUnion.IsEmpty ? lCell.Bounds.AsRectangle : Rectangle.Union(lUnion, lCell.Bounds.AsRectangle);
				Assert.Equal(new Rectangle(Point.Empty, lForm.WindowsForm.ClientSize), lUnion);
				// Popups may open anywhere on the form.
				Assert.Equal(lForm.WindowsForm.ClientSize, lForm.PopupOverlay.Bounds.Size);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}

		[Fact]
		public void ShortcutKeyPressedWithItsModifierSelectsMenuItem()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				MenuModel lMenuModel = new MenuModel();
				Menu lMenu = new Menu("&File");
				MenuItem lItem = new MenuItem("&Hello", new ShortcutKey(KeyValue.Ctrl, KeyValue.H));
				int lSelected = 0;
				lItem.Selected += delegate(MenuItem aMenuItem) { lSelected++; };
				lMenu.MenuItems.Add(lItem);
				lMenuModel.Menus.Add(lMenu);
				lForm.ControlOverlay = GridBagLayouts.Finial;
				lForm.MenuModel = lMenuModel;
				lForm.Show();

				// As the window delivers them: each key's data carries the modifiers held.
				lForm.Keyboard.Down(new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.ControlKey | System.Windows.Forms.Keys.Control));
				lForm.Keyboard.Down(new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Control));
				// One selection from the pair of presses: the lone Control press selects nothing
				// by itself.
				Assert.Equal(1, lSelected);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
