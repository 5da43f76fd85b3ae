/*
 * Checks a list box of four strings in the order pear, apple, fig, date. A clicked row is selected
 * and raises Changed once, and arrow keys move the selection in the shown order. Each sort order
 * rearranges the rows, and Natural gives back the model's order.
 */
using System.Collections;
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class ListBoxTests
	{
		[Fact]
		public void RowClickSelectsArrowsMoveTheSelectionAndSortOrdersReorderTheRows()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				ListBox lListBox = new ListBox();
				lListBox.Bounds.Size = new Size(150, 120);
				lListBox.Parent = lLayout.WorkspaceCell;
				lListBox.Model = new StandardListBoxModel(new ArrayList(new string[] { "pear", "apple", "fig", "date" }));
				TestForms.Show(lForm);
				int lChanges = 0;
				// Attached after the form is shown, so it counts only the selection changes made
				// by the test's input.
				lListBox.SelectionModel.Changed += delegate(ListBox aListBox) { lChanges++; };

				// Rows[2] is fig in the model's order, before any sorting.
				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lListBox.Controller.Rows[2]));
				Assert.Equal("fig", lListBox.SelectionModel.SelectedData);
				Assert.True(lListBox.Controller.Rows[2].Selected);
				Assert.Equal(1, lChanges);
				// Down from fig reaches date, the next row, and clears fig's row.
				lForm.Player.InstantPlay(new DownInstruction());
				Assert.Equal("date", lListBox.SelectionModel.SelectedData);
				Assert.False(lListBox.Controller.Rows[2].Selected);
				lForm.Player.InstantPlay(new KeyClickInstruction(KeyValue.UpArrow));
				// Two Up presses from date: first fig, then apple.
				lForm.Player.InstantPlay(new KeyClickInstruction(KeyValue.UpArrow));
				Assert.Equal("apple", lListBox.SelectionModel.SelectedData);

				lListBox.SortOrder = SortOrder.Ascending;
				Assert.Equal("apple date fig pear", TestForms.RowTexts(lListBox, " "));
				// Down follows the shown order: apple is now first, date below it.
				lForm.Player.InstantPlay(new DownInstruction());
				Assert.Equal("date", lListBox.SelectionModel.SelectedData);
				lListBox.SortOrder = SortOrder.Descending;
				Assert.Equal("pear fig date apple", TestForms.RowTexts(lListBox, " "));
				lListBox.SortOrder = SortOrder.Natural;
				Assert.Equal("pear apple fig date", TestForms.RowTexts(lListBox, " "));
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
