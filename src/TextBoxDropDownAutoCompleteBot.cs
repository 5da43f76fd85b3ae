/*
 * Auto-completes a drop-down's text box from the drop-down's selected text during calibration. It
 * replaces the typed text and selects the characters that were filled in beyond what was typed.
 */
using System;

namespace quavono
{
    public class TextBoxDropDownAutoCompleteBot : TextBoxDropDownBot
    {
        #region Action Handlers

        /// <summary>
        /// Example: typed text ap (length 2) and selected text apple (length 5) set both texts to
        /// apple and select characters 2 to 4. An empty selected text changes nothing. When the
        /// selection is not longer than the typed text, the text is still replaced but the caret
        /// selection is left alone.
        /// </summary>
        private void AutoComplete()
        {
            string AutoText = this.TextBoxDropDown.SelectionModel.SelectedText;

            if (AutoText != string.Empty)
            {
                string NewText = this.TextBox.Text;

                this.TextBoxDropDown.Text = AutoText;
                this.TextBox.Text = AutoText;

                if (NewText.Length < AutoText.Length)
                {
                    this.TextBox.Controller.WindowsTextBox.SelectionStart = NewText.Length;
                    this.TextBox.Controller.WindowsTextBox.SelectionLength = AutoText.Length - NewText.Length;
                }
            }
        }
        #endregion

        #region Refreshers and Setters

        protected override void Calibrate()
        {
            // Only runs while auto-complete is on and the text box is editing. Cache mode and the
            // ParentCalibrating flag bracket the update and are cleared in reverse order.
            if ((this.TextBoxDropDown.AutoComplete == true) && (this.TextBox.Editing == true))
            {
                this.TextBoxDropDown.PaintDeck.StartCacheMode();
                this.TextBox.Controller.ParentCalibrating = true;

                if (this.ListBox.SelectionModel.SelectedData != null)
                    AutoComplete();

                this.TextBox.Controller.ParentCalibrating = false;
                this.TextBoxDropDown.PaintDeck.EndCacheMode();
            }
        }

        #endregion
    }
}
