/*
 * Reads and sets the selection of a text box through its underlying Windows text box, checking new
 * positions against the text length.
 */
using System;

namespace quavono
{
    public class TextBoxSelectionModel
    {
        private TextBox _TextBox;

        public TextBoxSelectionModel(TextBox aTextBox)
        {
            _TextBox = aTextBox;
        }

        public bool HasSelection
        {
            get
            {
                return (this.Length > 0);
            }
        }

        public void Clear()
        {
            _TextBox.Controller.WindowsTextBox.SelectionLength = 0;
        }

        public int StartIndex
        {
            get
            {
                return _TextBox.Controller.WindowsTextBox.SelectionStart;
            }
            set
            {
                // A start equal to the text length is allowed and puts the caret at the end; e.g.
                // the text hello accepts 5 but throws for 6.
                if (value > _TextBox.Text.Length)
                    throw new System.Exception(this.GetType().FullName + string.Format(".set_StartIndex(): {0} is beyond the end of {1}", value, _TextBox.Text));

                _TextBox.Controller.WindowsTextBox.SelectionStart = value;
            }
        }

        public int Length
        {
            get
            {
                return _TextBox.Controller.WindowsTextBox.SelectionLength;
            }
            set
            {
                // Checks against the current start: with the text hello and a start of 3, a length
                // of 2 is accepted and a length of 3 throws.
                if ((this.StartIndex + value) > _TextBox.Text.Length)
                    throw new System.Exception(this.GetType().FullName + string.Format(".set_SetLength(): {0} is beyond the end of {1}", value, _TextBox.Text));

                _TextBox.Controller.WindowsTextBox.SelectionLength = value;
            }
        }

        public void SelectAll()
        {
            _TextBox.Controller.WindowsTextBox.SelectAll();
        }
    }
}
