/*
 * Validator that accepts only text double.Parse can read, with an error message that quotes the
 * text box's current text.
 */
using System;

namespace quavono
{
    public class TextBoxNumericValidator : TextBoxValidator
    {
        private string _Error;

        public TextBoxNumericValidator(TextBox aTextBox) : base(aTextBox)
        {
            _Error = "Text {0} is not a number.";
        }

        /// <summary>
        /// Parses with the current culture's number rules. Only FormatException is turned into
        /// false; other exceptions pass through to the caller.
        /// </summary>
        private bool IsNumber(string aText)
        {
            bool isNumber = true;

            try
            {
                double temp = double.Parse(aText); 
            }
            catch (System.FormatException)
            {
                isNumber = false;
            }

            return isNumber;
        }
        
        protected override bool InternalValidate(ref string aText)
        {
            return IsNumber(aText);
        }

        public override string Error
        {
            get
            {
                return string.Format(_Error, this.TextBox.Text);
            }
        }
    }
}
