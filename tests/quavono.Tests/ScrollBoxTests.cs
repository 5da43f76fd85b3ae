/*
 * Tests a scroll box's down arrow under a held mouse button. The press scrolls one step at once;
 * holding it keeps scrolling while messages are pumped; releasing it stops the scrolling. Pump
 * runs the Windows Forms message loop for a given time, sleeping 10 ms between passes, so repeats
 * driven by the message loop can happen on the test thread.
 */
using System.Diagnostics;
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class ScrollBoxTests
	{
		/// <summary>
		/// Loops until aMilliseconds have elapsed, calling DoEvents on each pass so queued
		/// messages, timers included, are handled.
		/// </summary>
		private static void Pump(int aMilliseconds)
		{
			Stopwatch lWatch = Stopwatch.StartNew();
			while (lWatch.ElapsedMilliseconds < aMilliseconds)
			{
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		[Fact]
		public void HoldingAnArrowKeepsScrollingUntilItIsReleased()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				ScrollBox lScrollBox = new ScrollBox();
				lScrollBox.Bounds.Size = new Size(200, 200);
				lScrollBox.Parent = lLayout.WorkspaceCell;
				// The 5000-high virtual size is far taller than the 200-high box, so holding the
				// arrow never hits the bottom within the test.
				lScrollBox.Initialize(new Size(180, 5000));
				TestForms.Show(lForm);
				ScrollButton lDown = lScrollBox.VerticalScrollBar.BottomButton;

				// The press scrolls one step at once.
				lForm.Player.InstantPlay(new LeftMouseDownInstruction(lDown));
				int lStep = lScrollBox.VirtualScrollPosition.Y;
				Assert.True(lStep > 0);
				// Held past the wait, it repeats.
				Pump(900);
				int lHeld = lScrollBox.VirtualScrollPosition.Y;
				// After 900 ms held, at least three steps must have been scrolled; the failure
				// message shows both positions.
				Assert.True(lHeld >= 3 * lStep, lStep + " then " + lHeld);
				// The pan's scroll position follows the virtual position that was scrolled.
				Assert.Equal(lHeld, lScrollBox.Pan.ScrollPosition.Y);
				// Released, it stops.
				lForm.Player.InstantPlay(new LeftMouseUpInstruction(lDown));
				int lReleased = lScrollBox.VirtualScrollPosition.Y;
				Pump(500);
				Assert.Equal(lReleased, lScrollBox.VirtualScrollPosition.Y);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
