/*
 * Toggles its popup on left mouse-down like its base, aligns it bottom-left of the text box, then
 * moves it down by 4.
 */
namespace quavono
{
    public class TextBoxErrorTrigger : LeftMouseDownToggleTrigger
    {
        public TextBoxErrorTrigger(TextBox aTextBox, Popup aPopup)
            : base(aTextBox, aPopup, PopupAlignment.BottomLeft)
        {
        }

        protected override void AfterAlignPopup()
        {
            Popup.Bounds.Top += 4;
        }
    }
}
