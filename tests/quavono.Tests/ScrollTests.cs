/*
 * Tests dragging a vertical scroll bar's thumb, once in a scroll box and once in a list box, and
 * tests painting labels that are partly scrolled out of view. DragThumb presses the thumb's centre
 * through the form's Player, moves the mouse with a FakeUser, and releases through the Player
 * again. The first test checks that the thumb moves by exactly the drag and the content by exactly
 * the scrolled amount, that the pixels are repainted where the rows now sit, and that the arrow
 * buttons still scroll further. The second test paints into a separate bitmap through
 * BackgroundPaintTube and ForegroundPaintTube, limited to the shown part of a label.
 */
using System.Collections;
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class ScrollTests
	{
		// Presses the thumb at its middle, moves the mouse aDeltaY down and lets go.
		private static void DragThumb(ApplicationForm aForm, VerticalScrollBar aBar, int aDeltaY)
		{
			// Thumb's top left in form coordinates after scrolling and clipping; adding half its
			// width and height gives its centre.
			Point lPoint = aBar.Thumb.CalculatedBounds.FormScrolledClipped.Location;
			lPoint.Offset(aBar.Thumb.Bounds.Width / 2, aBar.Thumb.Bounds.Height / 2);
			aForm.Player.InstantPlay(new LeftMouseDownInstruction(lPoint));
			lPoint.Offset(0, aDeltaY);
			// The move goes through a FakeUser on the form adapter, between the press and the
			// release played by the Player.
			new FakeUser((FormAdapter)aForm.WindowsForm).MouseMove(lPoint);
			aForm.Player.InstantPlay(new LeftMouseUpInstruction(lPoint));
		}

		[Fact]
		public void DraggingAThumbScrollsScrollBoxAndListBoxAndTheArrowStillAnswers()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				ScrollBox lScrollBox = new ScrollBox();
				lScrollBox.Bounds.AsRectangle = new Rectangle(10, 10, 200, 120);
				// Content of 600x400 in a 200x120 box leaves room to scroll vertically.
				lScrollBox.Initialize(new Size(600, 400));
				lScrollBox.Parent = lLayout.WorkspaceCell;
				Label lLabel = new Label();
				lLabel.Text = "content";
				lLabel.Bounds.Location = new Point(0, 100);
				lLabel.Parent = lScrollBox.Pan;
				ArrayList lRows = new ArrayList();
				for (int i = 0; i < 20; i++)
					lRows.Add("Row " + i);
				ListBox lListBox = new ListBox();
				lListBox.Bounds.AsRectangle = new Rectangle(10, 150, 150, 120);
				lListBox.Model = new StandardListBoxModel(lRows);
				lListBox.Parent = lLayout.WorkspaceCell;
				lListBox.SelectionModel.SelectedData = "Row 12";
				TestForms.Show(lForm);

				// Positions taken before the drag, to compare against afterwards.
				int lLabelTop = lLabel.CalculatedBounds.FormScrolled.Top;
				int lThumbTop = lScrollBox.VerticalScrollBar.Thumb.Bounds.Top;
				DragThumb(lForm, lScrollBox.VerticalScrollBar, 20);
				int lScrolled = lScrollBox.VirtualScrollPosition.Y;
				// The content is taller than the thumb's track, so 20 pixels of thumb travel
				// scroll the content more than 20 pixels.
				Assert.True(lScrolled > 20);
				Assert.Equal(lThumbTop + 20, lScrollBox.VerticalScrollBar.Thumb.Bounds.Top);
				// The label moves up by exactly the scrolled amount.
				Assert.Equal(lLabelTop - lScrolled, lLabel.CalculatedBounds.FormScrolled.Top);
				// After the drag, a click on the bottom arrow must still scroll further down.
				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lScrollBox.VerticalScrollBar.BottomButton));
				Assert.True(lScrollBox.VirtualScrollPosition.Y > lScrolled);

				// Selecting row 12 scrolls it to the list's last shown row; a drag brings it up, and
				// the rows are painted where they now sit.
				VerticalScrollBar lBar = lListBox.ScrollBox.VerticalScrollBar;
				// Row 12's shown rectangle before the drag, kept as the reference for position and
				// painting.
				Rectangle lBefore = lListBox.Controller.Rows[12].CalculatedBounds.FormScrolledClipped.AsRectangle;
				int lListTop = lListBox.ScrollBox.VirtualScrollPosition.Y;
				lThumbTop = lBar.Thumb.Bounds.Top;
				DragThumb(lForm, lBar, 10);
				Assert.Equal(lThumbTop + 10, lBar.Thumb.Bounds.Top);
				int lListScrolled = lListBox.ScrollBox.VirtualScrollPosition.Y;
				// The list scrolled by more than one row height, so row 12 no longer overlaps its
				// old place.
				Assert.True(lListScrolled - lListTop > lBefore.Height);
				Rectangle lAfter = lListBox.Controller.Rows[12].CalculatedBounds.FormScrolledClipped.AsRectangle;
				// Row 12 moved up by exactly the scroll difference.
				Assert.Equal(lBefore.Top - (lListScrolled - lListTop), lAfter.Top);
				Bitmap lScreen = lForm.PaintDeck.Offscreen;
				ListBoxRowColors lColors = lListBox.Controller.Rows[12].Colors;
				// Sampled 4 pixels in from the right edge at mid height. Row 12's new place shows
				// the selected fill, and its old place now shows the plain fill, so both areas
				// were repainted.
				Assert.Equal(lColors.SelectedFill.ToArgb(), lScreen.GetPixel(lAfter.Right - 4, lAfter.Top + lAfter.Height / 2).ToArgb());
				Assert.Equal(lColors.Fill.ToArgb(), lScreen.GetPixel(lBefore.Right - 4, lBefore.Top + lBefore.Height / 2).ToArgb());
				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lBar.BottomButton));
				Assert.True(lListBox.ScrollBox.VirtualScrollPosition.Y > lListScrolled);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}

		// Two labels scrolled partly out of the box's top left corner: the upper one's background and
		// the lower one's foreground are repainted where the labels stand, inside the box.
		[Fact]
		public void LabelsCutOffAtTheTopLeftRepaintOverlapsWhereTheyStand()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				ScrollBox lScrollBox = new ScrollBox();
				lScrollBox.Bounds.AsRectangle = new Rectangle(10, 10, 200, 120);
				// Starts scrolled 30 right and 20 down, so labels at the pan's origin lose their
				// top-left 30x20 strip.
				lScrollBox.Initialize(new Size(600, 400), new Point(30, 20));
				lScrollBox.Parent = lLayout.WorkspaceCell;
				Label lUnder = new Label();
				lUnder.Bounds.AsRectangle = new Rectangle(0, 0, 150, 100);
				lUnder.Parent = lScrollBox.Pan;
				lUnder.Colors.Fill = Color.Red;
				Label lOver = new Label();
				lOver.Bounds.AsRectangle = new Rectangle(0, 0, 100, 60);
				lOver.Parent = lScrollBox.Pan;
				lOver.Colors.Fill = Color.Blue;
				TestForms.Show(lForm);

				Rectangle lShown = lOver.CalculatedBounds.FormScrolledClipped.AsRectangle;
				// 100x60 minus the hidden 30x20 leaves 70x40 shown.
				Assert.Equal(new Size(70, 40), lShown.Size);
				using (Bitmap lScreen = new Bitmap(640, 480))
				using (Graphics lGraphics = Graphics.FromImage(lScreen))
				{
					// Magenta marks every pixel the paint call does not touch.
					lGraphics.Clear(Color.Magenta);
					// Painting the background behind lOver shows red from lUnder, which is large
					// enough to cover the whole shown area. The magenta pixel just outside the top
					// left shows the paint stays inside the rectangle.
					new BackgroundPaintTube(lOver).PaintBackground(lGraphics, lShown);
					Assert.Equal(Color.Red.ToArgb(), lScreen.GetPixel(lShown.Right - 2, lShown.Bottom - 2).ToArgb());
					Assert.Equal(Color.Magenta.ToArgb(), lScreen.GetPixel(lShown.Left - 2, lShown.Top - 2).ToArgb());

					lGraphics.Clear(Color.Magenta);
					// Painting the foreground over lUnder on the same rectangle brings in blue
					// from lOver, which lies above it.
					new ForegroundPaintTube(lUnder).PaintForeground(lGraphics, lShown);
					Assert.Equal(Color.Blue.ToArgb(), lScreen.GetPixel(lShown.Right - 2, lShown.Bottom - 2).ToArgb());
					Assert.Equal(Color.Magenta.ToArgb(), lScreen.GetPixel(lShown.Left - 2, lShown.Top - 2).ToArgb());
				}
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
