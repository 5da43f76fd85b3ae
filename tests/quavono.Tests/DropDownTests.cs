/*
 * Checks a drop-down list and a text box drop-down whose location and model are set before the
 * control has a parent on a form. Clicks are played through the form's player. Opening the list
 * and clicking a row closes it and selects that row. For the text box drop-down, a typed character
 * completes to the first matching item. A third test checks that the inner text box and button
 * follow the outer control's height under auto height and after a manual resize.
 */
using System.Collections;
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class DropDownTests
	{
		/// <summary>
		/// Three items in natural order: apple at index 0, banana at 1, cherry at 2.
		/// </summary>
		private static ListBoxModel Fruits()
		{
			return new StandardListBoxModel(new ArrayList { "apple", "banana", "cherry" });
		}

		private static void Show(ApplicationForm aForm)
		{
			aForm.Bounds.Size = new Size(640, 480);
			TestForms.Show(aForm);
		}

		// Location and Model come before Parent, as a program may set them.
		[Fact]
		public void DropDownListPlacedBeforeItHasAFormOpensAndSelectsAClickedRow()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = GridBagLayouts.Ancone;
				lForm.ControlOverlay = lLayout;
				DropDownList lList = new DropDownList();
				lList.Bounds.Location = new Point(20, 20);
				lList.Model = Fruits();
				lList.Parent = lLayout.WorkspaceCell;
				Show(lForm);
				int lSelected = 0;
				// The handler is attached after the form is shown, so only the row click below is
				// counted.
				lList.Selected += delegate { lSelected++; };

				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lList));
				Assert.True(lList.IsDisplayed);
				// Rows[1] is banana; the rows belong to the list box held by the drop-down's
				// controller.
				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lList.Controller.ListBox.Controller.Rows[1]));
				Assert.False(lList.IsDisplayed);
				Assert.Equal(1, lList.SelectionModel.SelectedIndex);
				Assert.Equal(1, lSelected);
				Assert.Equal("banana", lList.Controller.Label.Text);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}

		[Fact]
		public void TextBoxDropDownPlacedBeforeItHasAFormCompletesATypedPrefixAndSelectsAClickedRow()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = GridBagLayouts.Ancone;
				lForm.ControlOverlay = lLayout;
				TextBoxDropDown lDropDown = new TextBoxDropDown();
				lDropDown.Bounds.Location = new Point(20, 20);
				lDropDown.Model = Fruits();
				lDropDown.Parent = lLayout.WorkspaceCell;
				Show(lForm);
				// Before any click, the text already shows the model's first item.
				Assert.Equal("apple", lDropDown.Text);

				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lDropDown.Controller.DropDownButton));
				Assert.True(lDropDown.IsDisplayed);
				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lDropDown.Controller.ListBox.Controller.Rows[2]));
				Assert.False(lDropDown.IsDisplayed);
				Assert.Equal("cherry", lDropDown.Text);

				// A typed "b" over the whole text: the key reaches the edit box as a WM_CHAR.
				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lDropDown.Controller.TextBox));
				System.Windows.Forms.TextBox lEdit = lDropDown.Controller.TextBox.Controller.WindowsTextBox;
				// Selecting all first means the typed key replaces "cherry" instead of adding to
				// it.
				lEdit.SelectAll();
				System.Windows.Forms.Message lChar = System.Windows.Forms.Message.Create(lEdit.Handle, 0x0102, (System.IntPtr)'b', System.IntPtr.Zero);
				// Handed straight to the edit box's window target, so the message is handled at
				// once without going through the message queue.
				lEdit.WindowTarget.OnMessage(ref lChar);
				// Completion fills in banana and leaves the five completed letters selected after
				// the typed one (start 1, length 5), and the model selects index 1.
				Assert.Equal("banana", lDropDown.Controller.TextBox.Text);
				Assert.Equal(1, lEdit.SelectionStart);
				Assert.Equal(5, lEdit.SelectionLength);
				Assert.Equal(1, lDropDown.SelectionModel.SelectedIndex);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}

		[Fact]
		public void TextBoxDropDownPartsFollowANewSizeAndTheAutoHeightOfANewFont()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = GridBagLayouts.Ancone;
				lForm.ControlOverlay = lLayout;
				TextBoxDropDown lDropDown = new TextBoxDropDown();
				lDropDown.Bounds.Location = new Point(20, 20);
				lDropDown.Parent = lLayout.WorkspaceCell;
				Show(lForm);
				TextBox lTextBox = lDropDown.Controller.TextBox;
				DropDownButton lButton = lDropDown.Controller.DropDownButton;

				// Auto height is on by default: a larger font makes every part taller.
				int lHeight = lDropDown.Bounds.Height;
				// Three times the current font size; with auto height on, the control's height
				// grows to fit it.
				lDropDown.Font = new Font(lDropDown.Font.FontFamily, lDropDown.Font.Size * 3);
				Assert.True(lDropDown.Bounds.Height > lHeight);
				Assert.Equal(lDropDown.Bounds.Height, lTextBox.Bounds.Height);
				Assert.Equal(lDropDown.Bounds.Height, lButton.Bounds.Height);

				// Auto height is switched off first, so the new size, 40 wider and 10 taller, is
				// set by hand rather than taken from the font.
				lDropDown.AutoSize.Height = false;
				lDropDown.Bounds.Size = new Size(lDropDown.Bounds.Width + 40, lDropDown.Bounds.Height + 10);
				Assert.Equal(lDropDown.Bounds.Height, lTextBox.Bounds.Height);
				Assert.Equal(lDropDown.Bounds.Height, lButton.Bounds.Height);
				// The button's right edge equals the control's width, so after widening the button
				// stays at the right end.
				Assert.Equal(lDropDown.Bounds.Width, lButton.Bounds.Right);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
