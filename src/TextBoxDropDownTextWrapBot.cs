namespace quavono
{
	public class TextBoxDropDownTextWrapBot : TextBoxDropDownBot
	{		
		protected override void Calibrate()
		{
			TextBoxDropDown.PaintDeck?.StartCacheMode();
			
			// ParentCalibrating is on while the inner text box takes the wrap setting.
			TextBox.Controller.ParentCalibrating = true;
			TextBox.TextWrap = TextBoxDropDown.TextWrap;
			TextBoxDropDown.Refresh();
			TextBox.Controller.ParentCalibrating = false;

			TextBoxDropDown.PaintDeck?.EndCacheMode();
		}
	}
}
