/*
 * Tests toolbar controls in an Oriel layout's toolbar cell: a ToolButton raising Click, and a
 * ToolDropDown whose arrow opens its popup right under it and closes it on a second click without
 * raising the button's Click. It also checks the hot and disabled images a ToolButton generates
 * from an icon, and that ToolButtonSelectRing moves the selection off the default when set in
 * code.
 */
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class ToolbarTests
	{
		[Fact]
		public void ToolButtonClicksAndToolDropDownOpensItsPopupUnderItself()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				lForm.Bounds.Size = new Size(640, 480);
				Oriel lLayout = GridBagLayouts.Oriel;
				lForm.ControlOverlay = lLayout;
				ToolButton lButton = new ToolButton();
				lButton.Image = new Bitmap(16, 16);
				lButton.Bounds.Location = new Point(2, 2);
				lButton.Parent = lLayout.ToolbarCell;
				ToolDropDown lDropDown = new ToolDropDown();
				lDropDown.Image = new Bitmap(16, 16);
				// Placed 4 pixels right of the button so the two controls do not overlap.
				lDropDown.Bounds.Location = new Point(lButton.Bounds.Right + 4, 2);
				lDropDown.Parent = lLayout.ToolbarCell;
				TestForms.Show(lForm);
				int lClicks = 0;
				// Hooked after Show, so only the played clicks are counted.
				lButton.Click += delegate(ToolButton aButton) { lClicks++; };

				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lButton));
				Assert.Equal(1, lClicks);

				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lDropDown.DropDownButton));
				Assert.True(lDropDown.IsDisplayed);
				Assert.True(lDropDown.ToolButton.Displayed);
				Rectangle lUnder = lDropDown.CalculatedBounds.FormScrolled.AsRectangle;
				// The popup's top left in form coordinates equals the drop-down's bottom left.
				Assert.Equal(new Point(lUnder.Left, lUnder.Bottom), lDropDown.Popup.CalculatedBounds.Form.Location);
				// A second click on the arrow closes it again.
				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lDropDown.DropDownButton));
				Assert.False(lDropDown.IsDisplayed);
				Assert.False(lDropDown.ToolButton.Displayed);
				// Still 1: the two arrow clicks did not raise the tool button's Click.
				Assert.Equal(1, lClicks);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}

		// An icon with an opaque white background: its hot image (shadow at 2,2 under the icon) and
		// its disabled image keep that background see-through.
		[Fact]
		public void ToolButtonHotAndDisabledImagesKeepTheIconBackgroundTransparent()
		{
			Bitmap lIcon = new Bitmap(8, 8);
			using (Graphics lGraphics = Graphics.FromImage(lIcon))
			{
				lGraphics.Clear(Color.White);
				// Black square covering pixels 2 to 4 on each axis, on a white background.
				lGraphics.FillRectangle(Brushes.Black, 2, 2, 3, 3);
			}
			ToolButton lButton = new ToolButton();
			lButton.Image = lIcon;
			Bitmap lHot = (Bitmap)lButton.GeneratedImages.Hot;
			// The shadow is the square moved by 2,2, covering 4 to 6, so 6,6 is shadow not hidden
			// by the icon. 9,9, beyond the 8x8 icon, is where its moved white corner falls, and it
			// has alpha 0.
			Assert.Equal(TackleBox.Colors.IconShadow.ToArgb(), lHot.GetPixel(6, 6).ToArgb());
			Assert.Equal(0, lHot.GetPixel(9, 9).A);
			Bitmap lDisabled = (Bitmap)lButton.GeneratedImages.Disabled;
			// 3,3 lies in the black square and takes the disabled colour; the white corner at 0,0
			// has alpha 0.
			Assert.Equal(TackleBox.Colors.IconDisabled.ToArgb(), lDisabled.GetPixel(3, 3).ToArgb());
			Assert.Equal(0, lDisabled.GetPixel(0, 0).A);
		}

		[Fact]
		public void SettingTheSelectedToolButtonMovesTheSelectionOffTheDefault()
		{
			ToolButton lDefault = new ToolButton(), lOther = new ToolButton();
			ToolButtonSelectRing lRing = new ToolButtonSelectRing(lDefault, lOther);
			int lSelected = 0;
			lRing.ToolSelected += delegate(ToolButton aButton) { lSelected++; };

			// Set in code, the selection raises ToolSelected once and unselects the default.
			lRing.SelectedToolButton = lOther;

			Assert.True(lOther.Selected && !lDefault.Selected);
			Assert.Equal(1, lSelected);
		}
	}
}
