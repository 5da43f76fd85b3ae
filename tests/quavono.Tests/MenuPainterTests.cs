/*
 * Opens a File menu with a mouse click, paints the form's overlays into the offscreen bitmap, and
 * samples pixels to check that the item's image strip, the separator line and the popup's shadow
 * are drawn. Pixel positions come from each element's clipped form bounds.
 */
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class MenuPainterTests
	{
		[Fact]
		public void OpenedMenuPaintsItemsSeparatorAndShadow()
		{
			ApplicationForm lForm = new ApplicationForm();
			lForm.Bounds.Size = new Size(640, 480);
			MenuModel lModel = new MenuModel();
			Menu lFile = new Menu("&File");
			lFile.MenuItems.Add(new MenuItem("&Hello", new ShortcutKey(KeyValue.Ctrl, KeyValue.H)));
			lFile.MenuItems.Add(new MenuItemSeparator());
			lFile.MenuItems.Add(new MenuItem("E&xit"));
			lModel.Menus.Add(lFile);
			lForm.MenuModel = lModel;
			TestForms.Show(lForm);

			MenuButton lButton = lForm.Menubar.MenuButtons[0];
			new FakeUser((FormAdapter)lForm.WindowsForm).LeftClick(lButton);
			// Paints every overlay, the open popup and its shadow included, into the offscreen bitmap.
			lForm.PaintDeck.FormBlaster.Refresh(this);
			Bitmap lScreen = lForm.PaintDeck.Offscreen;

			MenuPopup lPopup = lButton.MenuPopup;
			Assert.True(lPopup.IsDisplayed);
			// Index 1 is the separator, added between the two items.
			MenuItemButton lSeparator = lPopup.PopupMenu.MenuItemButtons[1];
			Rectangle lItem = lPopup.PopupMenu.MenuItemButtons[0].CalculatedBounds.FormScrolledClipped.AsRectangle;
			Rectangle lLine = lSeparator.CalculatedBounds.FormScrolledClipped.AsRectangle;
			Rectangle lFrame = lPopup.CalculatedBounds.FormScrolledClipped.AsRectangle;
			int lMiddle = lFrame.Top + lFrame.Height / 2;

			// Five pixels in and two down from the first item's corner falls inside its image
			// strip.
			Assert.Equal(lSeparator.Colors.ImageStrip.ToArgb(), lScreen.GetPixel(lItem.Left + 5, lItem.Top + 2).ToArgb());
			Assert.Equal(lSeparator.Colors.Separator.ToArgb(), lScreen.GetPixel(lLine.Right - 4, lLine.Top + lLine.Height / 2).ToArgb());
			// Halfway down, the pixel at the popup's right edge must differ from the one 20 pixels
			// further right.
			Assert.NotEqual(lScreen.GetPixel(lFrame.Right + 20, lMiddle), lScreen.GetPixel(lFrame.Right, lMiddle));
			lForm.WindowsForm.Close();
		}
	}
}
