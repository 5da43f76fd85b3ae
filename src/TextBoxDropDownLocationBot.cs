/*
 * Re-places the popup and the shadow after the control moves. While editing, the shadow is hidden,
 * the inner text box is relocated, and then the shadow is recomputed and shown again. A displayed
 * popup is moved beneath the control.
 */
namespace quavono
{
	using System.Drawing;

	public class TextBoxDropDownLocationBot : TextBoxDropDownBot
	{
		private void SetPopupLocation()
		{
			DropDownPopupBoundsRefresher.Enabled = false;

			Point tLocation = TextBoxDropDown.CalculatedBounds.FormScrolled.BottomLeft;
			// Moving up one pixel makes the popup overlap the control's bottom edge; a bottom at y
			// 120 gives a popup top of 119.
			tLocation.Offset(0, -1);
			DropDownPopup.Bounds.Location = tLocation;

			DropDownPopupBoundsRefresher.Enabled = true;
		}

		private void AdjustShadow()
		{
			ShadowController.UpdateBottomRightVisible();
			Shadow.CalculateBounds();
		}




		protected override void Calibrate()
		{
			TextBoxDropDown.PaintDeck?.StartCacheMode();

			if (TextBox.Editing)
			{
				Shadow.Hide();

				TextBoxLocationBot tTextBoxTextBot = new TextBoxLocationBot();
				tTextBoxTextBot.Go(TextBox.Controller);				
			}

			if (DropDownPopup.IsDisplayed)
			{
				SetPopupLocation();
				DropDownPopup.Refresh();
			}

			if (TextBox.Editing)
			{
				AdjustShadow();
				Shadow.Show();
			}

			TextBoxDropDown.PaintDeck?.EndCacheMode();
		}
	}
}
