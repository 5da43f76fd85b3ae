/*
 * Applies a new overall size. The lens takes the full size, the inner text box gets the size minus
 * the button width, and the button sits at the text box's right edge with the full height. A
 * displayed popup gets a new offset and is moved under the control. While editing, the shadow is
 * hidden during the change and resized to the new size afterwards.
 */
namespace quavono
{
	using System.Drawing;

	public class TextBoxDropDownSizeBot : TextBoxDropDownSizeBaseBot
	{
		private void AdjustSize()
		{
			DropDownLens.Bounds.Size = NewSize;
			TextBoxBoundsRefresher.Enabled = true;

			Size tTextBoxNewSize = new Size(NewSize.Width - DropDownButton.Bounds.Width, NewSize.Height);
			TextBox.Bounds.Size = tTextBoxNewSize;

			TextBoxBoundsRefresher.Enabled = false;

			DropDownButton.Bounds.Left = TextBox.Bounds.Right;
			DropDownButton.Bounds.Height = NewSize.Height;
		}

		private void AdjustPopupVerticalOffset()
		{
			if (DropDownPopup.IsDisplayed)
			{
				DropDownPopupBoundsRefresher.Enabled = false;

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
		}

		private void AdjustPopupTop()
		{
			DropDownPopupBoundsRefresher.Enabled = false;
			// The top uses the new height rather than the current bounds; a top of 100 and a
			// height of 21 put the popup at 120, overlapping the bottom edge by one pixel.
			int tTop = TextBoxDropDown.CalculatedBounds.FormScrolled.Top + NewSize.Height;
			tTop--;
			DropDownPopup.Bounds.Top = tTop;
			DropDownPopupBoundsRefresher.Enabled = true;
		}

		private void AdjustShadow()
		{
			if (TextBox.Controller.Editing)
			{
				if (DropDownPopup.IsDisplayed && DropDownPopup.Bounds.Width == NewSize.Width)
				{
					Shadow.BottomRightVisible = false;
				}
				else
				{
					Shadow.BottomRightVisible = true;
				}

				Shadow.Bounds.Height = NewSize.Height;
				Shadow.Bounds.Width = NewSize.Width;
			}			
		}




		protected override void Calibrate()
		{
			TextBoxDropDown.PaintDeck?.StartCacheMode();

			if (TextBox.Editing)
			{
				Shadow.Hide();
			}

			AdjustSize();

			AdjustPopupVerticalOffset();

			if (DropDownPopup.IsDisplayed)
			{
				AdjustPopupTop();
				RefreshDropDownPopup();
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
