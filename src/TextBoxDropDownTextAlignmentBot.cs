/*
 * Copies the control's text alignment into both the inner text box and the list while each is
 * marked as parent calibrating. It then refreshes the control and any displayed popup within one
 * paint cache session.
 */
namespace quavono
{
	public class TextBoxDropDownTextAlignmentBot : TextBoxDropDownBot
	{
		protected override void Calibrate()
		{
			TextBoxDropDown.PaintDeck?.StartCacheMode();

			TextBox.Controller.ParentCalibrating = true;
			ListBox.ParentCalibrating = true;

			TextBox.TextAlignment = TextBoxDropDown.TextAlignment;
			ListBox.TextAlignment = TextBoxDropDown.TextAlignment;

			TextBoxDropDown.Refresh();

			if (DropDownPopup.IsDisplayed)
			{
				DropDownPopup.Refresh();
			}
		
			ListBox.ParentCalibrating = false;
			TextBox.Controller.ParentCalibrating = false;

			TextBoxDropDown.PaintDeck?.EndCacheMode();
		}
	}
}
