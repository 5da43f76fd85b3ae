/*
 * Validator that requires a minimum text length and gives an error message stating the current
 * minimum.
 */
namespace quavono
{
    public class TextBoxLengthValidator : TextBoxValidator
    {
        private string _Error;

        private int _LengthToValidate;
        
        public TextBoxLengthValidator(TextBox aTextBox, int aValidLength) : base(aTextBox)
        {
            _LengthToValidate = aValidLength;
            _Error = string.Format("Text must be at least {0} characters.", _LengthToValidate);
        }

        /// <summary>
        /// A length equal to the minimum passes: with a minimum of 3, abc is valid and ab is not.
        /// </summary>
        protected override bool InternalValidate(ref string aText)
        {
            if (aText.Length < _LengthToValidate)
                return false;
            else
                return true;
        }

        public override string Error
        {
            get
            {
                return _Error;
            }
        }

        /// <summary>
        /// Setting the length rebuilds the error message, so the message always names the current
        /// value.
        /// </summary>
        public int ValidLength
        {
            get
            {
                return _LengthToValidate;
            }
            set
            {
                _LengthToValidate = value;
                _Error = string.Format("Text must be at least {0} characters.", _LengthToValidate);
            }
        }

    }
}
