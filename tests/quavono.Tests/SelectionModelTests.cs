/*
 * Checks that setting a list box's Selection in code also moves the row the arrow keys start from.
 * It also checks that a text box accepts a selection start equal to its text length. Both controls
 * share one form and are clicked through the Player before being worked on.
 */
using System.Collections;
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class SelectionModelTests
	{
		[Fact]
		public void SettingASelectionMovesTheMainRowAndTheCaretMayStandAtTheEnd()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				ListBox lListBox = new ListBox();
				lListBox.Model = new StandardListBoxModel(new ArrayList(new string[] { "One", "Two", "Three", "Four" }));
				lListBox.Bounds.Size = new Size(150, 120);
				lListBox.Parent = lLayout.WorkspaceCell;
				TextBox lTextBox = new TextBox();
				lTextBox.Text = "abc";
				lTextBox.Bounds.Location = new Point(200, 10);
				lTextBox.Parent = lLayout.WorkspaceCell;
				TestForms.Show(lForm);

				// Clicking row 0 gives the list box the focus and a selection before the selection
				// is set in code.
				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lListBox.Controller.Rows[0]));
				Assert.Equal(0, lListBox.SelectionModel.SelectedIndex);
				// Once "Three" is set, Down gives "Four" and not "Two", so the keyboard follows
				// the row set in code.
				lListBox.SelectionModel.Selection = new ArrayList(new string[] { "Three" });
				Assert.Equal("Three", lListBox.SelectionModel.SelectedData);
				// The arrow keys move on from the row now selected.
				lForm.Player.InstantPlay(new KeyClickInstruction(KeyValue.DownArrow));
				Assert.Equal("Four", lListBox.SelectionModel.SelectedData);

				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lTextBox));
				// 3 is the length of "abc", so the caret stands after the last character.
				lTextBox.SelectionModel.StartIndex = 3;
				Assert.Equal(3, lTextBox.SelectionModel.StartIndex);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
