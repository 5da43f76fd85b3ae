using System.Collections;
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class ListBoxTests
	{
		private static string Order(ListBox aListBox)
		{
			// The rows as they stand on the pan, top to bottom.
			SortedList lByTop = new SortedList();
			foreach (ListBoxRow lRow in aListBox.Controller.Rows)
				lByTop.Add(lRow.Bounds.Top, lRow.Text);
			return string.Join(" ", new ArrayList(lByTop.Values).ToArray());
		}

		[Fact]
		public void RowClickSelectsArrowsMoveTheSelectionAndSortOrdersReorderTheRows()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				lForm.Bounds.Size = new Size(640, 480);
				Ancone lLayout = GridBagLayouts.Ancone;
				lForm.ControlOverlay = lLayout;
				ListBox lListBox = new ListBox();
				lListBox.Bounds.Size = new Size(150, 120);
				lListBox.Parent = lLayout.WorkspaceCell;
				lListBox.Model = new StandardListBoxModel(new ArrayList(new string[] { "pear", "apple", "fig", "date" }));
				lForm.Show();
				System.Windows.Forms.Application.DoEvents();
				int lChanges = 0;
				lListBox.SelectionModel.Changed += delegate(ListBox aListBox) { lChanges++; };

				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lListBox.Controller.Rows[2]));
				Assert.Equal("fig", lListBox.SelectionModel.SelectedData);
				Assert.True(lListBox.Controller.Rows[2].Selected);
				Assert.Equal(1, lChanges);
				lForm.Player.InstantPlay(new DownInstruction());
				Assert.Equal("date", lListBox.SelectionModel.SelectedData);
				Assert.False(lListBox.Controller.Rows[2].Selected);
				lForm.Player.InstantPlay(new KeyClickInstruction(KeyValue.UpArrow));
				lForm.Player.InstantPlay(new KeyClickInstruction(KeyValue.UpArrow));
				Assert.Equal("apple", lListBox.SelectionModel.SelectedData);

				lListBox.SortOrder = SortOrder.Ascending;
				Assert.Equal("apple date fig pear", Order(lListBox));
				// Down follows the shown order: apple is now first, date below it.
				lForm.Player.InstantPlay(new DownInstruction());
				Assert.Equal("date", lListBox.SelectionModel.SelectedData);
				lListBox.SortOrder = SortOrder.Descending;
				Assert.Equal("pear fig date apple", Order(lListBox));
				lListBox.SortOrder = SortOrder.Natural;
				Assert.Equal("pear apple fig date", Order(lListBox));
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
