/*
 * Checks the predefined GridBagLayouts. Every public static property is built on its own shown
 * form, and its cells must tile the client area. Divider drags played through the mouse resize
 * neighbouring cells. When a drag is cancelled with a right click, the divider gets back its
 * earlier collapsed or expanded state. The tiling test collects failures across all layouts and
 * reports them together instead of stopping at the first.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using Xunit;

namespace quavono.Tests
{
	public class GridBagLayoutsTests
	{
		// Each test makes the form before the layout, as a program does: making the form registers
		// the styles that dividers and the menubar height are read from.
		private static void Show(ApplicationForm aForm, GridBag aLayout)
		{
			aForm.Bounds.Size = new Size(800, 600);
			aForm.ControlOverlay = aLayout;
			TestForms.Show(aForm);
		}

		[Fact]
		public void EveryLayoutBuildsOnAShownFormAndTilesTheClientArea()
		{
			List<string> lFailures = new List<string>();
			// Reflection picks up every public static property, so each layout added to
			// GridBagLayouts is checked without changing the test; each property is expected to
			// return a GridBag.
			foreach (PropertyInfo lProperty in typeof(GridBagLayouts).GetProperties(BindingFlags.Public | BindingFlags.Static))
			{
				ApplicationForm lForm = new ApplicationForm();
				try
				{
					// Read inside the try, so an exception from one layout is recorded and the
					// remaining layouts still run.
					GridBag lLayout = (GridBag)lProperty.GetValue(null, null);
					Show(lForm, lLayout);
					Rectangle lClient = new Rectangle(Point.Empty, lForm.WindowsForm.ClientSize);
					// Inside the client, no two overlapping and areas adding up: the cells tile it.
					int lArea = 0;
					// Each cell is checked against the client and against every earlier cell, so
					// each pair is compared once.
					for (int i = 0; i < lLayout.Cells.Count; i++)
					{
						Rectangle lBounds = lLayout.Cells[i].Bounds.AsRectangle;
						lArea += lBounds.Width * lBounds.Height;
						if (! lClient.Contains(lBounds))
							lFailures.Add(lProperty.Name + ": " + lLayout.Cells[i].Name + " " + lBounds + " outside " + lClient);
						for (int j = 0; j < i; j++)
							if (lBounds.IntersectsWith(lLayout.Cells[j].Bounds.AsRectangle))
								lFailures.Add(lProperty.Name + ": " + lLayout.Cells[i].Name + " overlaps " + lLayout.Cells[j].Name);
					}
					// Containment and no overlap alone would still allow gaps; a total area equal
					// to the client's rules them out.
					if (lArea != lClient.Width * lClient.Height)
						lFailures.Add(lProperty.Name + ": cell area " + lArea + ", client " + lClient);
				}
				catch (System.Exception lException)
				{
					// GetBaseException reports the innermost cause rather than the
					// TargetInvocationException that GetValue wraps around an exception thrown by
					// the getter.
					lFailures.Add(lProperty.Name + ": " + lException.GetBaseException());
				}
				finally
				{
					lForm.WindowsForm.Close();
				}
			}
			Assert.True(lFailures.Count == 0, string.Join("\n", lFailures.ToArray()));
		}

		[Fact]
		public void DraggingADividerThroughTheMouseResizesItsNeighbours()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Gable lGable = GridBagLayouts.Gable;
				Show(lForm, lGable);
				int lLeft = lGable.LeftCell.Bounds.Width;
				int lCentre = lGable.WorkspaceCell.Bounds.Width;
				int lBasement = lGable.BasementCell.Bounds.Width;
				int lRight = lGable.RightCell.Bounds.Width;
				// Drags the left divider 40 pixels to the right.
				lForm.Player.InstantPlay(new DragXInstruction(lGable.LeftDivider, 40));
				Assert.Equal(lLeft + 40, lGable.LeftCell.Bounds.Width);
				// The centre column (workspace and the basement under it) gives up the width.
				Assert.Equal(lCentre - 40, lGable.WorkspaceCell.Bounds.Width);
				Assert.Equal(lBasement - 40, lGable.BasementCell.Bounds.Width);
				Assert.Equal(lRight, lGable.RightCell.Bounds.Width);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}

		[Fact]
		public void ACancelledDragOfACollapsedDividerLeavesItCollapsed()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Gable lGable = GridBagLayouts.Gable;
				Show(lForm, lGable);
				// Once collapsed, the left cell is 0 wide, as checked again after the cancel.
				lGable.LeftDivider.Collapse();
				FakeUser lUser = new FakeUser((FormAdapter)lForm.WindowsForm);
				// One pixel in from the divider's top-left corner, so the press lands on the
				// divider itself.
				Point lPoint = lGable.LeftDivider.CalculatedBounds.FormScrolledClipped.Location;
				lPoint.Offset(1, 1);
				lUser.LeftMouseDown(lPoint);
				lPoint.Offset(40, 0);
				lUser.MouseMove(lPoint);
				// Mid-drag, the left cell follows the mouse out to 40 pixels wide.
				Assert.Equal(40, lGable.LeftCell.Bounds.Width);
				// A right click while the left button is held cancels the drag, so the release
				// that follows does not keep the new width.
				lUser.RightClick(lPoint);
				lUser.LeftMouseUp(lPoint);
				Assert.Equal(0, lGable.LeftCell.Bounds.Width);
				Assert.True(lGable.LeftDivider.Collapsed);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}

		[Fact]
		public void ACancelledDragThatClosedASideOfATwoWayDividerLeavesItExpanded()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Crest lCrest = GridBagLayouts.Crest;
				Show(lForm, lCrest);
				// Moving up by the top-left cell's full height closes that side, and the divider
				// then reports itself collapsed.
				int lTop = lCrest.TopLeftCell.Bounds.Height;
				FakeUser lUser = new FakeUser((FormAdapter)lForm.WindowsForm);
				Point lPoint = lCrest.LeftUpDownDivider.CalculatedBounds.FormScrolledClipped.Location;
				lPoint.Offset(1, 1);
				lUser.LeftMouseDown(lPoint);
				lPoint.Offset(0, -lTop);
				lUser.MouseMove(lPoint);
				Assert.True(lCrest.LeftUpDownDivider.Collapsed);
				lUser.RightClick(lPoint);
				lUser.LeftMouseUp(lPoint);
				// After the cancel the top-left cell gets its height back, and the divider is
				// expanded again.
				Assert.Equal(lTop, lCrest.TopLeftCell.Bounds.Height);
				Assert.True(lCrest.LeftUpDownDivider.Expanded);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
