/*
 * Tests resizing. A right click during a list view column splitter drag cancels the drag. A strand
 * listener set on a Gable before it goes on the form still hears the resize strands. ResizeLog
 * writes Start, Resize and End lines to the console when the form's size changes. Show sets each
 * form to 800x600 before it sets the layout and shows the form, so the deltas in the log test are
 * measured from that size.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Xunit;

namespace quavono.Tests
{
	public class ResizeTests
	{
		/// <summary>
		/// One string column 60 wide and one row, which gives the column a known starting width for
		/// the cancel to return to.
		/// </summary>
		private class OneColumnModel : TestForms.ArrayRowsModel
		{
			public OneColumnModel()
			{
				Columns.Add(new ListViewColumn("Name", typeof(string), 60));
				_Rows.Add(new object[] { "pear" });
			}
		}

		/// <summary>
		/// Records every cell whose strand is reported, so the test can check which cells got one.
		/// </summary>
		private class StrandListener : ICellStrandCreated
		{
			public List<Cell> Cells = new List<Cell>();

			public void StrandCreated(Cell aCell, CellStrand aCellStrand) { Cells.Add(aCell); }
		}

		private static void Show(ApplicationForm aForm, GridBag aLayout)
		{
			aForm.Bounds.Size = new Size(800, 600);
			aForm.ControlOverlay = aLayout;
			TestForms.Show(aForm);
		}

		[Fact]
		public void ARightClickDuringAColumnSplitterDragRestoresTheWidthAndEndsTheSplit()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = GridBagLayouts.Ancone;
				ListView lListView = new ListView();
				lListView.Bounds.Size = new Size(400, 200);
				lListView.Parent = lLayout.WorkspaceCell;
				lListView.Model = new OneColumnModel();
				Show(lForm, lLayout);
				MatrixColumn lColumn = lListView.Controller.Matrix.Columns[0];
				FakeUser lUser = new FakeUser((FormAdapter)lForm.WindowsForm);
				// The splitter's top left in form coordinates; the 1,1 offset puts the press just
				// inside it.
				Point lPoint = lColumn.ColumnSplitter.CalculatedBounds.FormScrolledClipped.Location;
				lPoint.Offset(1, 1);
				lUser.LeftMouseDown(lPoint);
				lPoint.Offset(40, 0);
				lUser.MouseMove(lPoint);
				// Moving 40 pixels right with the left button down widens the column from 60 to
				// 100.
				Assert.Equal(100, lColumn.Width);
				// The right click comes mid-drag. Even after the left button is then released at
				// the moved point, the width is back to 60 and Splitting is false.
				lUser.RightClick(lPoint);
				lUser.LeftMouseUp(lPoint);
				Assert.Equal(60, lColumn.Width);
				Assert.False(lListView.Controller.ColumnHeader.ColumnSplitterModel.Splitting);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}

		[Fact]
		public void ALayoutsStrandListenerSetBeforeItGoesOnTheFormHearsTheResizeStrands()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Gable lGable = GridBagLayouts.Gable;
				StrandListener lListener = new StrandListener();
				// Assigned before Show puts the layout on the form. The assertions then require at
				// least one report, and that every reported cell is the layout's
				// RightResizeBorder.
				lGable.ICellStrandCreated = lListener;
				Show(lForm, lGable);
				Assert.NotEmpty(lListener.Cells);
				Assert.All(lListener.Cells, aCell => Assert.Same(lGable.RightResizeBorder, aCell));
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}

		[Fact]
		public void ResizingTheFormWritesTheResizeLog()
		{
			ApplicationForm lForm = new ApplicationForm();
			TextWriter lOut = System.Console.Out;
			StringWriter lLog = new StringWriter();
			try
			{
				Show(lForm, GridBagLayouts.Ancone);
				// Logging is switched on and the console redirected only after Show, so the
				// captured text covers just the resize below.
				ResizeLog.LogCalls = true;
				System.Console.SetOut(lLog);
				// From 800x600 to 900x650, so the log must show WidthDelta 100 and HeightDelta 50,
				// between a Start and an End line.
				lForm.Bounds.Size = new Size(900, 650);
				// Lets the form process the size change before the log is read.
				System.Windows.Forms.Application.DoEvents();
				Assert.Contains("Resize.Start(): Caller ResizeController", lLog.ToString());
				Assert.Contains("Resize.Resize(): Caller ResizeController, WidthDelta 100, HeightDelta 50", lLog.ToString());
				Assert.Contains("Resize.End(): Caller ResizeController", lLog.ToString());
			}
			finally
			{
				// Restores the console and the logging flag even when an assertion fails, so later
				// tests do not log into this StringWriter.
				System.Console.SetOut(lOut);
				ResizeLog.LogCalls = false;
				lForm.WindowsForm.Close();
			}
		}
	}
}
