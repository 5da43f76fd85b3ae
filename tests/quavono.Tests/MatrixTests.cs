/*
 * Checks the events a list view's Matrix raises for a cell click and for a value change reported
 * by the model. It also checks how a sorted matrix moves a changed row, and how RowHeight sets the
 * shown matrix's height. Both tests build a ListView over a three-row model and reach the matrix
 * through its controller.
 */
using System.Collections;
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class MatrixTests
	{
		private class StockModel : TestForms.ArrayRowsModel
		{
			public StockModel()
			{
				Columns.Add(new ListViewColumn("Name", typeof(string), 100));
				Columns.Add(new ListViewColumn("Count", typeof(int), 60));
				_Rows.Add(new object[] { "pear", 30 });
				_Rows.Add(new object[] { "apple", 5 });
				_Rows.Add(new object[] { "fig", 120 });
			}

			/// <summary>
			/// Writes the new count into the stored row first and only then raises the change for
			/// column 1, so handlers that read the model see the new value.
			/// </summary>
			public void SetCount(int aRowIndex, int aCount)
			{
				((object[])_Rows[aRowIndex])[1] = aCount;
				TriggerValueChanged(1, aRowIndex, aCount);
			}
		}

		[Fact]
		public void ACellClickAndAModelValueChangeRaiseTheMatrixEvents()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				ListView lListView = new ListView();
				lListView.Bounds.Size = new Size(300, 200);
				lListView.Parent = lLayout.WorkspaceCell;
				StockModel lModel = new StockModel();
				lListView.Model = lModel;
				TestForms.Show(lForm);
				Matrix lMatrix = lListView.Controller.Matrix;
				MatrixCell lClicked = null;
				MatrixCell lChanged = null;
				lMatrix.MatrixCellClick += delegate(MatrixCell aCell) { lClicked = aCell; };
				lMatrix.ValueChanged += delegate(MatrixCell aCell) { lChanged = aCell; };

				MatrixCell lCell = lMatrix.Columns[1].Cells[2];
				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lCell));
				Assert.Same(lCell, lClicked);

				lModel.SetCount(1, 77);
				Assert.Same(lMatrix.Columns[1].Cells[1], lChanged);
				Assert.Equal("77", lChanged.Text);
				Assert.Equal(77, lChanged.Data);

				// Sorted by the changed column, the row moves to its new place.
				lMatrix.Sort(1, SortOrder.Ascending);
				// After 77 is set, ascending counts are pear 30, apple 77, fig 120, so apple is
				// second.
				Assert.Equal("apple", ((IList)lMatrix.Rows[1].Data)[0]);
				lModel.SetCount(1, 500);
				// With apple at 500 the order becomes pear 30, fig 120, apple 500, which moves
				// apple to the last row.
				Assert.Equal("fig", ((IList)lMatrix.Rows[1].Data)[0]);
				Assert.Equal("apple", ((IList)lMatrix.Rows[2].Data)[0]);
				// The changed cell's top follows its row to its new place.
				Assert.Equal(lMatrix.Rows[2].FirstCell.Bounds.Top, lChanged.Bounds.Top);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}

		[Fact]
		public void ANewRowHeightResizesTheShownMatrix()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				ListView lListView = new ListView();
				lListView.Bounds.Size = new Size(300, 200);
				lListView.Parent = TestForms.Layout(lForm).WorkspaceCell;
				lListView.Model = new StockModel();
				TestForms.Show(lForm);
				Matrix lMatrix = lListView.Controller.Matrix;
				lMatrix.RowHeight = 40;
				// Three rows of 40 pixels give a matrix 120 pixels high.
				Assert.Equal(3 * 40, lMatrix.Size.Height);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
