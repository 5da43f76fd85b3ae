/*
 * Applies this control's margins to its inner text box and then re-sizes the control. With
 * auto-size on, the auto height and auto width bots run for whichever dimensions are enabled, with
 * height first when both are. With auto-size off, the control is only refreshed. A displayed popup
 * is then moved so that it stays under the control.
 */
namespace quavono
{
	public class TextBoxDropDownMarginsBot : TextBoxDropDownBot
	{
		private void AdjustPopupTop()
		{
			DropDownPopupBoundsRefresher.Enabled = false;

			int tTop = TextBoxDropDown.Bounds.Bottom;
			// The popup top is placed one pixel above the bottom so that the popup overlaps the
			// control's bottom row; for example, a bottom of 80 gives a top of 79.
			tTop--;
			DropDownPopup.Bounds.Top = tTop;

			DropDownPopupBoundsRefresher.Enabled = true;
		}

		private void UpdateTextBoxMargins()
		{
			TextBox.Controller.ParentCalibrating = true;
			TextBox.Margins = TextBoxDropDown.Margins;
			TextBox.Controller.ParentCalibrating = false;
		}




		protected override void Calibrate()
		{
			TextBoxDropDown.PaintDeck?.StartCacheMode();

			UpdateTextBoxMargins();

			if (TextBoxDropDown.AutoSize.IsOn)
			{
				if (TextBoxDropDown.AutoSize.Height && TextBoxDropDown.AutoSize.Width)
				{
					TextBoxDropDownAutoHeightBot tAutoHeightBot = new TextBoxDropDownAutoHeightBot();
					TextBoxDropDownAutoWidthBot tAutoWidthBot = new TextBoxDropDownAutoWidthBot();

					tAutoHeightBot.Go(base.Controller);
					tAutoWidthBot.Go(base.Controller);
				}
				else if (TextBoxDropDown.AutoSize.Height)
				{
					TextBoxDropDownAutoHeightBot tAutoHeightBot = new TextBoxDropDownAutoHeightBot();
					tAutoHeightBot.Go(base.Controller);
				}
				else if (TextBoxDropDown.AutoSize.Width)
				{
					TextBoxDropDownAutoWidthBot tAutoWidthBot = new TextBoxDropDownAutoWidthBot();
					tAutoWidthBot.Go(base.Controller);
				}
			}
			else
			{
				TextBoxDropDown.Refresh();
			}
			
			if (DropDownPopup.IsDisplayed)
			{
				AdjustPopupTop();
				DropDownPopup.Refresh();
			}

			TextBoxDropDown.PaintDeck?.EndCacheMode();
		}
	}
}
