/*
 * Two xUnit facts, each on a shown ApplicationForm that is closed in finally. The first plays key
 * clicks through the form's Player to check that, after a menu is renamed, only the new mnemonic
 * letter opens its popup. The second reads one pixel of the offscreen paint buffer before and
 * after the overlay fill is switched on.
 */
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class AcceleratorAndOverlayTests
	{
		[Fact]
		public void RenamedMenuIsAcceleratedByItsNewKeyOnly()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				lForm.Bounds.Size = new Size(640, 480);
				lForm.ControlOverlay = GridBagLayouts.Finial;
				MenuModel lMenuModel = new MenuModel();
				Menu lMenu = new Menu("&File");
				lMenu.MenuItems.Add(new MenuItem("&Hello"));
				lMenuModel.Menus.Add(lMenu);
				lForm.MenuModel = lMenuModel;
				TestForms.Show(lForm);
				MenuPopup lPopup = lForm.Menubar.MenuButtons[0].MenuPopup;

				// Alt puts the bar in keyboard navigation, where the accelerators are live.
				lForm.Player.InstantPlay(new KeyClickInstruction(KeyValue.Alt));
				lMenu.Text = "&Edit";
				// F was the old mnemonic, so the popup fetched before the rename must stay closed
				// until E is pressed.
				lForm.Player.InstantPlay(new KeyClickInstruction(KeyValue.F));
				Assert.False(lPopup.IsDisplayed);
				lForm.Player.InstantPlay(new KeyClickInstruction(KeyValue.E));
				Assert.True(lPopup.IsDisplayed);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}

		[Fact]
		public void OverlayFillTurnedOnIsPainted()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				lForm.Bounds.Size = new Size(640, 480);
				// With no layout the form keeps its own plain overlay.
				ControlOverlayColors lColors = lForm.ControlOverlay.Colors;
				lColors.Fill = Color.Red;
				lColors.ShowFill = false;
				TestForms.Show(lForm);
				Point lPoint = new Point(20, 20);
				Assert.NotEqual(Color.Red.ToArgb(), lForm.PaintDeck.Offscreen.GetPixel(lPoint.X, lPoint.Y).ToArgb());

				lColors.ShowFill = true;
				// DoEvents lets the form's pending messages run before the pixel at (20,20) is
				// read again.
				System.Windows.Forms.Application.DoEvents();
				Assert.Equal(Color.Red.ToArgb(), lForm.PaintDeck.Offscreen.GetPixel(lPoint.X, lPoint.Y).ToArgb());
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
