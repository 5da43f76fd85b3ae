/*
 * Popup bound to a text box, created with XP theme colors.
 */
namespace quavono
{
    public class TextBoxPopup : Popup
    {
        private TextBox _TextBox;

        public TextBoxPopup(TextBox aTextBox)
        {
            _TextBox = aTextBox;
            this.Colorizer.Colors = new XPThemeTextBoxPopupColors();
        }

        /// <summary>
        /// The getter casts the colorizer's colors, so it throws if a colors object of another type
        /// was stored in Colorizer directly.
        /// </summary>
        public TextBoxPopupColors Colors
        {
            get
            {
                return (TextBoxPopupColors) this.Colorizer.Colors;
            }
            set
            {
                this.Colorizer.Colors = value;
            }
        }

        public TextBox TextBox
        {
            get
            {
                return _TextBox;
            }
        }
    }
}
