/*
 * Checks keyboard and mouse selection in a multi-select list view of 30 single-column rows. A
 * click selects one row, and Home, PageDown and End move and scroll the main row. A Ctrl-click
 * toggles a row in or out, and a Shift-click extends from the last clicked row. Selected lists the
 * indexes of the selected rows in row order, separated by spaces.
 */
using System.Collections;
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class ListViewRowTests
	{
		/// <summary>
		/// Extends the helper's array-backed model with one Name column 100 wide and the rows "row
		/// 0" to "row 29".
		/// </summary>
		private class RowsModel : TestForms.ArrayRowsModel
		{
			public RowsModel()
			{
				Columns.Add(new ListViewColumn("Name", typeof(string), 100));
				for (int i = 0; i < 30; i++)
					_Rows.Add(new object[] { "row " + i });
			}
		}

		private static MatrixCell Cell(ListView aListView, int aRow)
		{
			// The first cell of the row, used as the click target.
			return aListView.Controller.Matrix.Rows[aRow].FirstCell;
		}

		private static string Selected(ListView aListView)
		{
			string lRows = "";
			foreach (MatrixRow lRow in aListView.Controller.Matrix.Rows)
				if (lRow.Selected) lRows += lRow.Index + " ";
			return lRows.Trim();
		}

		[Fact]
		public void ClicksAndPagingKeysMoveTheSelectionAndCtrlOrShiftClicksAddRows()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				ListView lListView = new ListView();
				lListView.Bounds.Size = new Size(300, 200);
				lListView.Parent = lLayout.WorkspaceCell;
				lListView.Model = new RowsModel();
				// Turned on before any clicks; the later asserts expect several rows selected at
				// once.
				lListView.SelectionModel.AllowMultiSelect = true;
				TestForms.Show(lForm);
				Player lPlayer = lForm.Player;
				MatrixRowCollection lRows = lListView.Controller.Matrix.Rows;

				lPlayer.InstantPlay(new LeftMouseClickInstruction(Cell(lListView, 2)));
				Assert.Equal("2", Selected(lListView));
				// SelectedData is read as a list whose first entry is the text of row 2.
				Assert.Equal("row 2", ((IList)lListView.SelectionModel.SelectedData)[0]);

				// PageDown from the top row selects the last row that is wholly shown.
				lPlayer.InstantPlay(new KeyClickInstruction(KeyValue.Home));
				Assert.Equal("0", Selected(lListView));
				lPlayer.InstantPlay(new KeyClickInstruction(KeyValue.PageDown));
				int lPage = lListView.Controller.SelectionModel.MainRow.Index;
				// More than one row fits, so PageDown moves past row 1; the row below the new main
				// row is at most partly shown.
				Assert.True(lPage > 1);
				Assert.True(lRows[lPage].FullyVisible);
				Assert.False(lRows[lPage + 1].FullyVisible);
				// End selects the last row and scrolls it into view.
				lPlayer.InstantPlay(new KeyClickInstruction(KeyValue.End));
				Assert.Equal("29", Selected(lListView));
				Assert.True(lRows[29].FullyVisible);

				lPlayer.InstantPlay(new KeyClickInstruction(KeyValue.Home));
				lPlayer.InstantPlay(new LeftMouseClickInstruction(Cell(lListView, 1)));
				lPlayer.InstantPlay(new CtrlClickInstruction(Cell(lListView, 3)));
				Assert.Equal("1 3", Selected(lListView));
				// Ctrl-clicking an already selected row removes it, leaving only row 3.
				lPlayer.InstantPlay(new CtrlClickInstruction(Cell(lListView, 1)));
				Assert.Equal("3", Selected(lListView));
				lPlayer.InstantPlay(new KeyDownInstruction(KeyValue.Shift));
				// With Shift held, the click extends from row 3, the last Ctrl-clicked row, to row
				// 6, taking in rows 4 and 5.
				lPlayer.InstantPlay(new LeftMouseClickInstruction(Cell(lListView, 6)));
				lPlayer.InstantPlay(new KeyUpInstruction(KeyValue.Shift));
				Assert.Equal("3 4 5 6", Selected(lListView));
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
