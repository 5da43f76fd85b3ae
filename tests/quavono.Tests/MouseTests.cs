/*
 * Checks how the form turns mouse input into hover state, cursor, clicks and drags on a TextButton
 * that carries a controller and an enabled Dragger. Move feeds raw mouse moves into the window's
 * message handling, the instruction player plays presses, clicks and drags, and Fill reads the
 * painted fill back from the offscreen bitmap. The drag cycle's Start and End events write into a
 * string so the test can tell clicks from drags.
 */
using System;
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class MouseTests
	{
		// As the sample does: a controller on a button counts its clicks and gives it a cursor.
		private class SplitController : quavono.Samples.Controller
		{
			/// <summary>
			/// Counts OnClick calls; a drag must leave it unchanged.
			/// </summary>
			public int Clicks;

			public SplitController(Control aControl) : base(aControl) { }

			protected override void OnClick() { Clicks++; }

			protected override void SetCursor() { ((ICursorSetter)Control).CursorSetter.Cursor = Cursor.HSplit; }
		}

		// A mouse move as the window gets it from the system.
		private static void Move(ApplicationForm aForm, Point aPoint)
		{
			// The long parameter packs Y into the high 16 bits and X into the low ones: the point
			// (15, 45) becomes (45 << 16) | 15 = 2949135.
			System.Windows.Forms.Message lMessage = System.Windows.Forms.Message.Create(aForm.WindowsForm.Handle, 0x0200, IntPtr.Zero, (IntPtr)((aPoint.Y << 16) | aPoint.X));
			aForm.WindowsForm.WindowTarget.OnMessage(ref lMessage);
			// Lets queued work such as repaints run before the caller reads pixels or the cursor.
			System.Windows.Forms.Application.DoEvents();
		}

		private static int Fill(TextButton aButton)
		{
			Point lOrigin = aButton.CalculatedBounds.Form.Location;
			// Five pixels in and twelve down from the button's form location, a point inside its
			// fill.
			return aButton.PaintDeck.Offscreen.GetPixel(lOrigin.X + 5, lOrigin.Y + 12).ToArgb();
		}

		[Fact]
		public void ClickAndDragAreToldApartAndTheHotButtonTakesItsFillAndCursor()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				TextButton lButton = new TextButton("Go");
				lButton.Bounds.AsRectangle = new Rectangle(10, 40, 80, 24);
				lButton.Parent = lLayout.WorkspaceCell;
				SplitController lController = new SplitController(lButton);
				Dragger lDragger = ((IDragger)lButton).Dragger;
				lDragger.Enabled = true;
				string lDrags = "";
				lDragger.Cycle.Start += delegate { lDrags += "start "; };
				lDragger.Cycle.End += delegate { lDrags += "end " + lDragger.DragDelta.X; };
				TestForms.Show(lForm);
				Rectangle lBounds = lButton.CalculatedBounds.Form.AsRectangle;
				Point lOutside = new Point(lBounds.Left + 200, lBounds.Top + 100);
				// Starting outside the button gives a known, non-hot state.
				Move(lForm, lOutside);
				Assert.Equal(lButton.Colors.Fill.ToArgb(), Fill(lButton));

				Move(lForm, new Point(lBounds.Left + 5, lBounds.Top + 5));
				Assert.Same(lButton, lForm.HotControlSelector.HotControl);
				Assert.Equal(lButton.Colors.HotFill.ToArgb(), Fill(lButton));
				Assert.Equal(System.Windows.Forms.Cursors.HSplit, lForm.WindowsForm.Cursor);

				// A press and release in place is a click; a press moved past the threshold is a
				// drag, and its release is no click.
				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lButton));
				Assert.Equal(1, lController.Clicks);
				Assert.Equal("", lDrags);
				lForm.Player.InstantPlay(new DragXInstruction(lButton, 30));
				Assert.Equal(1, lController.Clicks);
				// Only the drag raises the cycle events, and End sees a delta of 30.
				Assert.Equal("start end 30", lDrags);

				Move(lForm, lOutside);
				Assert.NotSame(lButton, lForm.HotControlSelector.HotControl);
				Assert.Equal(lButton.Colors.Fill.ToArgb(), Fill(lButton));
				Assert.Equal(System.Windows.Forms.Cursors.Default, lForm.WindowsForm.Cursor);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
