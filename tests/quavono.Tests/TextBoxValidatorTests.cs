/*
 * Tests a numeric validator on a quavono text box. A click starts editing in a Windows text box.
 * Letters make the validator invalid, show an error popup with a message and the error fill, and
 * Enter does not end the edit. A decimal number clears all of that, and Enter then ends the edit
 * and writes the text back.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace quavono.Tests
{
	public class TextBoxValidatorTests
	{
		[Fact]
		public void NumericValidatorShowsItsErrorForLettersAndLetsANumberEndTheEdit()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				// Written as quavono.TextBox because System.Windows.Forms, also imported here, has
				// a TextBox too.
				quavono.TextBox lTextBox = new quavono.TextBox();
				lTextBox.Text = "1";
				lTextBox.Bounds.AsRectangle = new Rectangle(10, 10, 120, 22);
				lTextBox.Parent = lLayout.WorkspaceCell;
				TextBoxNumericValidator lValidator = new TextBoxNumericValidator(lTextBox);
				lTextBox.Validator = lValidator;
				TestForms.Show(lForm);
				TextBoxController lController = lTextBox.Controller;

				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lTextBox));
				Assert.True(lController.Editing);
				// Typing changes the edit box's text; Enter reaches the edit box's keyboard.
				lController.WindowsTextBox.Text = "abc";
				Assert.False(lValidator.Valid);
				Assert.True(lValidator.ErrorPopup.IsDisplayed);
				// The popup's first child is a label whose message names the rejected text.
				Assert.Equal("Text abc is not a number.", ((quavono.Label)((IChildren)lValidator.ErrorPopup).Children.Controls[0]).Text);
				Assert.Equal(lTextBox.Colors.ErrorFill, lController.WindowsTextBox.BackColor);
				// Enter while the text is invalid leaves editing on.
				lController.Keyboard.Down(new KeyEventArgs(Keys.Enter));
				Assert.True(lController.Editing);

				// "42.5" passes, so decimal values count as numbers.
				lController.WindowsTextBox.Text = "42.5";
				Assert.True(lValidator.Valid);
				Assert.False(lValidator.ErrorPopup.IsDisplayed);
				Assert.Equal(lTextBox.Colors.EditFill, lController.WindowsTextBox.BackColor);
				lController.Keyboard.Down(new KeyEventArgs(Keys.Enter));
				Assert.False(lController.Editing);
				// Ending the edit copies the edit box's text into the text box.
				Assert.Equal("42.5", lTextBox.Text);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
