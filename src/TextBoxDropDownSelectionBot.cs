/*
 * Sets the control's text from the main selected row, or to empty when nothing is selected, and
 * mirrors it into the inner text box. It then refreshes a displayed popup and raises TextChanged
 * once the paint cache session has ended.
 */
namespace quavono
{
	/// <summary>
	/// Used when row selection changes.
	/// </summary>
	public class TextBoxDropDownSelectionBot : TextBoxDropDownBot
	{
		protected override void Calibrate()
		{
			if (ListBox.SelectionModel.HasSelection)
			{
				TextBoxDropDown.Text = ListBox.Controller.SelectionModel.MainRow.Text;
			}
			else
			{
				TextBoxDropDown.Text = string.Empty;
			}

			TextBoxDropDown.PaintDeck?.StartCacheMode();

			TextBox.Controller.ParentCalibrating = true;
			TextBox.Text = TextBoxDropDown.Text;

			if (DropDownPopup.IsDisplayed)
			{
				DropDownPopup.Refresh();
			}

			TextBox.Controller.ParentCalibrating = false;

			TextBoxDropDown.PaintDeck?.EndCacheMode();

			Controller.TriggerTextChanged();
		}
	}
}
