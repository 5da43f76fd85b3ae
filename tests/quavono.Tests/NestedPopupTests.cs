/*
 * Opens a popup from a workspace button and a child popup from a button inside it. It checks that
 * the child nests under the parent, that closing the parent closes both, and that the parent's
 * shadow appears and is then cleared from the offscreen bitmap.
 */
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class NestedPopupTests
	{
		/// <summary>
		/// Places each button at (10, 10) in its parent at 80 by 24, so Open sits in the workspace
		/// and More sits inside the parent popup.
		/// </summary>
		private static TextButton Button(string aText, Control aParent)
		{
			TextButton lButton = new TextButton(aText);
			lButton.Bounds.Location = new Point(10, 10);
			lButton.Bounds.Size = new Size(80, 24);
			lButton.Parent = aParent;
			return lButton;
		}

		[Fact]
		public void AChildPopupClosesWithItsParentAndTheShadowIsPaintedAndRemoved()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				TextButton lOpen = Button("Open", lLayout.WorkspaceCell);
				BasicPopup lParent = new BasicPopup();
				lParent.Bounds.Size = new Size(150, 100);
				new LeftMouseDownToggleTrigger(lOpen, lParent, PopupAlignment.BottomLeft);
				TextButton lMore = Button("More", lParent);
				BasicPopup lChild = new BasicPopup();
				lChild.Bounds.Size = new Size(120, 80);
				new LeftMouseDownToggleTrigger(lMore, lChild, PopupAlignment.TopRight);
				TestForms.Show(lForm);
				Bitmap lScreen = lForm.PaintDeck.Offscreen;
				Rectangle lOpenBounds = lOpen.CalculatedBounds.FormScrolledClipped.AsRectangle;
				// Beside the parent's right edge, halfway down: where its shadow falls.
				Point lBeside = new Point(lOpenBounds.Left + 150 + 2, lOpenBounds.Bottom + 50);
				// Sampled before anything opens, to compare against once the popups close.
				Color lBackground = lScreen.GetPixel(lBeside.X, lBeside.Y);

				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lOpen));
				Assert.True(lParent.IsDisplayed);
				Assert.Equal(lParent.Bounds.Right + 2, lBeside.X);
				Assert.NotEqual(lBackground.ToArgb(), lScreen.GetPixel(lBeside.X, lBeside.Y).ToArgb());

				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lMore));
				Assert.True(lChild.IsDisplayed);
				Assert.True(lParent.IsDisplayed);
				Assert.Same(lParent, lChild.GetPopupParent());

				// Closing the parent closes the child, and the shadow leaves the screen.
				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lOpen));
				Assert.False(lParent.IsDisplayed);
				Assert.False(lChild.IsDisplayed);
				Assert.Null(lParent.Shadow);
				Assert.Equal(lBackground.ToArgb(), lScreen.GetPixel(lBeside.X, lBeside.Y).ToArgb());
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
