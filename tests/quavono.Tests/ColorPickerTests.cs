/*
 * Exercises the colour drop-down and its picker through three helpers. Open builds and shows a
 * form with a drop-down, carrying a 16 by 16 image, in a layout cell, and opens the popup with a
 * FakeUser click on its button. Picker takes the popup's first child as the ColorPicker, and Click
 * fires a control's click cycle directly, with no form. The facts cover picking a grey swatch, the
 * no-colour button, the more-colours event, the custom colour row, and picking on a drop-down
 * without an image.
 */
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class ColorPickerTests
	{
		// A shown form with a colour drop-down in a layout cell, its popup open.
		private static ColorDropDown Open(out ApplicationForm aForm, out FakeUser aUser)
		{
			aForm = new ApplicationForm();
			Ancone lLayout = TestForms.Layout(aForm);
			ColorDropDown lDropDown = new ColorDropDown();
			// The first fact reads a pixel from the tool button's generated Normal image; the last
			// fact shows a pick also works with no image set.
			lDropDown.Image = new Bitmap(16, 16);
			lDropDown.Bounds.Location = new Point(10, 10);
			lDropDown.Parent = lLayout.TopLeftCell;
			TestForms.Show(aForm);
			aUser = new FakeUser((FormAdapter)aForm.WindowsForm);
			aUser.LeftClick(lDropDown.DropDownButton);
			// DoEvents lets the click's messages run, so the popup is displayed before the helper
			// returns.
			System.Windows.Forms.Application.DoEvents();
			return lDropDown;
		}

		private static ColorPicker Picker(ColorDropDown aDropDown)
		{
			return (ColorPicker)((IChildren)aDropDown.Popup).Children.Controls[0];
		}

		private static void Click(Control aControl)
		{
			((IClicker)aControl).Clicker.Cycle.TriggerClick();
		}

		[Fact]
		public void ClickedSwatchSelectsItsColourClosesPopupAndPaintsIcon()
		{
			ApplicationForm lForm; FakeUser lUser;
			ColorDropDown lDropDown = Open(out lForm, out lUser);
			Assert.True(lDropDown.IsDisplayed);
			// Index 5 of the grey row is the swatch the assertions expect to carry Color.Gray.
			ColorSwatch lSwatch = (ColorSwatch)Picker(lDropDown).GreyRowControl.Controls[5];
			Color lSelected = Color.Empty;
			lDropDown.ColorSelected += delegate(ColorDropDown aDropDown, Color aColor, bool aNoColor) { lSelected = aColor; };

			lUser.LeftClick(lSwatch);

			Assert.Equal(Color.Gray, lSelected);
			Assert.Equal(Color.Gray, lDropDown.ColorModel.SelectedColor);
			Assert.True(lSwatch.Selected);
			Assert.False(lDropDown.IsDisplayed);
			Assert.Equal(Color.Gray.ToArgb(), ((Bitmap)lDropDown.ToolButton.GeneratedImages.Normal).GetPixel(8, 14).ToArgb());
			lForm.WindowsForm.Close();
		}

		[Fact]
		public void NoColorButtonDeselectsSwatchAndReportsNoColor()
		{
			ApplicationForm lForm; FakeUser lUser;
			ColorDropDown lDropDown = Open(out lForm, out lUser);
			ColorSwatch lSwatch = (ColorSwatch)Picker(lDropDown).GreyRowControl.Controls[5];
			lUser.LeftClick(lSwatch);
			bool lNoColor = false;
			lDropDown.ColorSelected += delegate(ColorDropDown aDropDown, Color aColor, bool aNoColor) { lNoColor = aNoColor; };
			// The earlier swatch pick closed the popup, so it is opened again before the no-colour
			// button is clicked.
			lUser.LeftClick(lDropDown.DropDownButton);

			lUser.LeftClick(Picker(lDropDown).NoColorButton);

			Assert.True(lNoColor);
			Assert.False(lSwatch.Selected);
			Assert.False(lDropDown.IsDisplayed);
			lForm.WindowsForm.Close();
		}

		// The drop-down's own handler opens a modal dialog, so the picker is used on its own here.
		[Fact]
		public void MoreColorsButtonRaisesMoreColorsSelected()
		{
			ColorPicker lPicker = new ColorPicker(new ColorModel());
			int lCount = 0;
			lPicker.MoreColorsSelected += delegate { lCount++; };

			Click(lPicker.MoreColorsButton);

			Assert.Equal(1, lCount);
		}

		[Fact]
		public void CustomColoursShowTheCustomRowGrowThePickerAndWrapAfterSeven()
		{
			ColorModel lModel = new ColorModel();
			ColorPicker lPicker = new ColorPicker(lModel);
			int lHeight = lPicker.Bounds.Height;
			Assert.False(lPicker.CustomRowControl.Visible);

			lModel.CustomColorRow.Add(Color.Teal);

			Assert.True(lPicker.CustomRowControl.Visible);
			Assert.Equal(lHeight + 20 + ColorPicker.SeparatorHeight, lPicker.Bounds.Height);
			// With Teal added first, eight colours go in, yet the row holds seven swatches and
			// Navy is first, so Teal no longer leads the row.
			for (int i = 0; i < 7; i++)
				lModel.CustomColorRow.Add(Color.Navy);
			Assert.Equal(7, lPicker.CustomRowControl.Controls.Count);
			Assert.Equal(Color.Navy, ((ColorSwatch)lPicker.CustomRowControl.Controls[0]).Color);
		}

		[Fact]
		public void ASwatchPickedOnADropDownWithoutAnImageIsSelected()
		{
			ColorDropDown lDropDown = new ColorDropDown();
			Color lSelected = Color.Empty;
			lDropDown.ColorSelected += delegate(ColorDropDown aDropDown, Color aColor, bool aNoColor) { lSelected = aColor; };

			// No form is shown and the popup was never opened, yet the picker is reached through
			// the popup's children and its click still reports Gray.
			Click(Picker(lDropDown).GreyRowControl.Controls[5]);

			Assert.Equal(Color.Gray, lSelected);
		}
	}
}
