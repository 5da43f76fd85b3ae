/*
 * Drives a ListView through the form's instruction player and checks sorting by column buttons,
 * column resizing by splitter drags, and paging keys. Each test builds a form, shows a four-row
 * model through Show, and plays clicks, drags or keys. It then reads the displayed order through
 * Counts, or the layout through the controller's matrix and header buttons. The form is closed in
 * a finally block, so a failed assertion still tears it down.
 */
using System.Collections;
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class ListViewTests
	{
		/// <summary>
		/// Three columns of 100, 60 and 80 pixels, and four rows whose Count values in model order
		/// are 30, 5, 120 and 12; the expectations below are traced from these values.
		/// </summary>
		private class RowsModel : TestForms.ArrayRowsModel
		{
			public RowsModel()
			{
				Columns.Add(new ListViewColumn("Name", typeof(string), 100));
				Columns.Add(new ListViewColumn("Count", typeof(int), 60));
				Columns.Add(new ListViewColumn("Price", typeof(double), 80));
				_Rows.Add(new object[] { "pear", 30, 1.5 });
				_Rows.Add(new object[] { "apple", 5, 0.25 });
				_Rows.Add(new object[] { "fig", 120, 3.0 });
				_Rows.Add(new object[] { "date", 12, 2.75 });
			}
		}

		// The form comes first, as in a program: making it registers the comparers the columns use.
		private static ListView Show(ApplicationForm aForm)
		{
			// The list view is parented to the layout's workspace cell before the model is set and
			// the form shown, so the controller, matrix and header buttons exist once Show
			// returns.
			Ancone lLayout = TestForms.Layout(aForm);
			ListView lListView = new ListView();
			lListView.Bounds.Size = new Size(400, 200);
			lListView.Parent = lLayout.WorkspaceCell;
			lListView.Model = new RowsModel();
			TestForms.Show(aForm);
			return lListView;
		}

		/// <summary>
		/// Header buttons are indexed like the model's columns, so index 1 is the Count button.
		/// </summary>
		private static ColumnButton Button(ListView aListView, int aIndex)
		{
			return (ColumnButton)aListView.Controller.ColumnHeader.Buttons[aIndex];
		}

		/// <summary>
		/// Reads column 1 of each matrix row in displayed order and joins the values with single
		/// spaces; Trim drops the trailing space, giving "30 5 120 12" for the unsorted model.
		/// </summary>
		private static string Counts(ListView aListView)
		{
			string lCounts = "";
			foreach (MatrixRow lRow in aListView.Controller.Matrix.Rows)
				lCounts += ((IList)lRow.Data)[1] + " ";
			return lCounts.Trim();
		}

		[Fact]
		public void ClickingAColumnButtonSortsTheRowsAndASecondClickReversesThem()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				ListView lListView = Show(lForm);
				lForm.Player.InstantPlay(new LeftMouseClickInstruction(Button(lListView, 1)));
				// Ascending by Count gives 5, 12, 30, 120.
				Assert.Equal("5 12 30 120", Counts(lListView));
				Assert.True(Button(lListView, 1).Selected);
				lForm.Player.InstantPlay(new LeftMouseClickInstruction(Button(lListView, 1)));
				Assert.Equal("120 30 12 5", Counts(lListView));
				// Sorting by another column moves the selected look to its button.
				lForm.Player.InstantPlay(new LeftMouseClickInstruction(Button(lListView, 0)));
				// Ascending by Name gives apple, date, fig, pear, whose counts are 5, 12, 120, 30.
				Assert.Equal("5 12 120 30", Counts(lListView));
				Assert.False(Button(lListView, 1).Selected);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}

		[Fact]
		public void ClickingAColumnButtonLeavesTheRowsWhenSortingIsNotAllowed()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				ListView lListView = Show(lForm);
				lListView.AllowSort = false;
				lForm.Player.InstantPlay(new LeftMouseClickInstruction(Button(lListView, 1)));
				// With sorting off, model order is kept and the button is not marked selected.
				Assert.Equal("30 5 120 12", Counts(lListView));
				Assert.False(Button(lListView, 1).Selected);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}

		[Fact]
		public void DraggingAColumnSplitterWidensTheColumnAndTheButtonsAndRowsFollow()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				ListView lListView = Show(lForm);
				MatrixColumn lFirst = lListView.Controller.Matrix.Columns[0];
				MatrixColumn lSecond = lListView.Controller.Matrix.Columns[1];
				int lButtonLeft = Button(lListView, 1).Bounds.Left;
				int lCellLeft = lSecond.Cells[0].Bounds.Left;
				// Dragging the first column's splitter 30 pixels right widens it from 100 to 130,
				// and everything to its right shifts by the same 30.
				lForm.Player.InstantPlay(new DragXInstruction(lFirst.ColumnSplitter, 30));
				Assert.Equal(130, lFirst.Width);
				Assert.Equal(lButtonLeft + 30, Button(lListView, 1).Bounds.Left);
				Assert.Equal(lCellLeft + 30, lSecond.Cells[0].Bounds.Left);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}

		[Fact]
		public void CollapsingAColumnKeepsTheNextButtonOverItsCells()
		{
			// A zero-width column's splitter stops taking space, so the next column moves left by
			// the splitter's width more than the drag.
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				ListView lListView = Show(lForm);
				MatrixColumn lFirst = lListView.Controller.Matrix.Columns[0];
				MatrixColumn lSecond = lListView.Controller.Matrix.Columns[1];
				// A drag of -150 from a width of 100 would give -50; the width is expected to stop
				// at 0.
				lForm.Player.InstantPlay(new DragXInstruction(lFirst.ColumnSplitter, -150));
				Assert.Equal(0, lFirst.Width);
				Assert.Equal(0, lSecond.Cells[0].Bounds.Left);
				Assert.Equal(0, Button(lListView, 1).Bounds.Left);
				// The second column now begins at 0, so its own splitter starts right at its
				// width.
				Assert.Equal(lSecond.Width, lSecond.ColumnSplitter.Bounds.Left);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}

		[Fact]
		public void PagingKeysInAListShorterThanOneRowStayOnTheRows()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				ListView lListView = Show(lForm);
				ListViewController lController = lListView.Controller;
				// A page then holds no whole row.
				lListView.Bounds.Height -= lController.ScrollBox.Pan.Bounds.Height - lController.Matrix.RowHeight + 4;
				Assert.True(lController.ScrollBox.Pan.Bounds.Height < lController.Matrix.RowHeight);
				// Clicking the first cell makes row 0 the main row before the keys are played.
				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lController.Matrix.Columns[0].Cells[0]));
				lForm.Player.InstantPlay(new KeyClickInstruction(KeyValue.PageDown));
				Assert.Equal(0, lController.SelectionModel.MainRow.Index);
				lForm.Player.InstantPlay(new KeyClickInstruction(KeyValue.End));
				lForm.Player.InstantPlay(new KeyClickInstruction(KeyValue.PageUp));
				// End moves to the last of the four rows, index 3, and PageUp with no whole row
				// per page leaves it there.
				Assert.Equal(3, lController.SelectionModel.MainRow.Index);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
