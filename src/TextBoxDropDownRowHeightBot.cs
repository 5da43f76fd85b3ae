/*
 * Copies the control's row height into the list and then resizes the list and the popup to match
 * it.
 */
namespace quavono
{
	public class TextBoxDropDownRowHeightBot : TextBoxDropDownBot
	{		
		private void CalculatePopupHeight()
		{
			if (ListBox != null)
			{
				DropDownPopupBoundsRefresher.Enabled = false;

				if (ListBox.Model != null)
				{
					// The number of visible rows is the item count capped at DropDownCount, with
					// at least one row. For example, 12 items with a count of 8 at 17 pixels give
					// a 136-pixel list and a 138-pixel popup.
					int tCount = ListBox.Model.GetData().Count;

					if (tCount > TextBoxDropDown.DropDownCount)
					{
						tCount = TextBoxDropDown.DropDownCount;
					}
					else
					{
						if (tCount == 0)
						{
							tCount = 1;
						}
					}

					ListBox.Bounds.Height = tCount * ListBox.RowHeight;
				}
				else
				{
					ListBox.Bounds.Height = ListBox.RowHeight;
				}

				DropDownPopup.Bounds.Height = ListBox.Bounds.Height + 2;
				DropDownPopupBoundsRefresher.Enabled = true;
			}
		}

		




		protected override void Calibrate()
		{
			ListBox.ParentCalibrating = true;

			ListBox.RowHeight = TextBoxDropDown.RowHeight;
			CalculatePopupHeight();

			if (DropDownPopup.IsDisplayed)
			{
				DropDownPopup.Refresh();
			}

			ListBox.ParentCalibrating = false;
		}
	}
}
