/*
 * Applies a new width only. The lens takes the width, the inner text box gets it minus the button
 * width, and the button moves to the text box's right edge. The popup's vertical offset is then
 * reset from the width and the popup is refreshed, while editing hides the shadow and resizes it
 * afterwards.
 */
namespace quavono
{
	public class TextBoxDropDownWidthBot : TextBoxDropDownSizeBaseBot
	{
		private void AdjustWidth()
		{	
			DropDownLens.Bounds.Width = NewSize.Width;
			TextBoxBoundsRefresher.Enabled = true;

			int tTextBoxNewWidth = NewSize.Width - DropDownButton.Bounds.Width;
			TextBox.Bounds.Width = tTextBoxNewWidth;

			TextBoxBoundsRefresher.Enabled = false;

			DropDownButton.Bounds.Left = TextBox.Bounds.Right;
		}

		private void AdjustPopupVerticalOffset()
		{
			DropDownPopupBoundsRefresher.Enabled = false;

			// The offset is 1 when the popup fits within the new width and 0 when the popup is
			// wider.
			if (DropDownPopup.Bounds.Width <= NewSize.Width)
			{				
				DropDownPopup.VerticalOffset = 1;
			}
			else
			{
				DropDownPopup.VerticalOffset = 0;				
			}

			DropDownPopupBoundsRefresher.Enabled = true;
		}

		private void AdjustShadow()
		{			
			if (DropDownPopup.IsDisplayed && DropDownPopup.Bounds.Width == NewSize.Width)
			{
				Shadow.BottomRightVisible = false;
			}
			else
			{
				Shadow.BottomRightVisible = true;
			}

			Shadow.Bounds.Width = NewSize.Width;
		}




		protected override void Calibrate()
		{
			TextBoxDropDown.PaintDeck?.StartCacheMode();

			if (TextBox.Editing)
			{
				Shadow.Hide();
			}

			AdjustWidth();
			AdjustPopupVerticalOffset();
			RefreshDropDownPopup();

			if (TextBox.Editing)
			{
				AdjustShadow();
				Shadow.Show();
			}
			
			TextBoxDropDown.PaintDeck?.EndCacheMode();
		}
	}
}
