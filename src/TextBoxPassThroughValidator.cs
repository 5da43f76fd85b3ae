/*
 * Validator that hands both the validity check and the error message to event subscribers. The
 * text and the result are passed by reference, so a subscriber can rewrite the text and clear the
 * valid flag.
 */
using System.Collections.Generic;

namespace quavono
{
    public delegate void TextBoxPassThroughValidatorValidateTextDelegate(ref string aText, ref bool aIsValid);


    public delegate void TextBoxPassThroughValidatorGetErrorDelegate(ref string aErrorMessage);

    public class TextBoxPassThroughValidator : TextBoxValidator
    {
        private TextBoxPassThroughValidatorValidateTextDelegate _ValidateTextDelegate;
        private TextBoxPassThroughValidatorGetErrorDelegate _GetErrorDelegate;

        public TextBoxPassThroughValidator(TextBox aTextBox) : base(aTextBox)
        {
        }

        /// <summary>
        /// Starts from valid, so with no ValidateText subscriber every text passes.
        /// </summary>
        protected override bool InternalValidate(ref string aText)
        {
            bool IsValid = true;
            this.TriggerValidateText(ref aText, ref IsValid);
            return IsValid; 
        }

        /// <summary>
        /// Starts from an empty string, which is returned unchanged when no GetError subscriber is
        /// attached.
        /// </summary>
        public override string Error
        {
            get
            {
                string ErrorMessage = string.Empty;
                TriggerGetError(ref ErrorMessage);
                return ErrorMessage;
            }
        }

        private void TriggerGetError(ref string aErrorMessage)
        {
            if (_GetErrorDelegate != null)
            {
                _GetErrorDelegate(ref aErrorMessage);
            }
        }

        /// <summary>
        /// Subscriptions are combined and removed through Delegator rather than the default event
        /// storage, for this event and for ValidateText.
        /// </summary>
        public event TextBoxPassThroughValidatorGetErrorDelegate GetError
        {
            add
            {
                _GetErrorDelegate = (TextBoxPassThroughValidatorGetErrorDelegate)Delegator.Add(_GetErrorDelegate, value);
            }
            remove
            { 
                _GetErrorDelegate = (TextBoxPassThroughValidatorGetErrorDelegate)Delegator.Remove(_GetErrorDelegate, value);
            }
        }

        private void TriggerValidateText(ref string aText, ref bool aIsValid)
        {
            if (_ValidateTextDelegate != null)
            {
                _ValidateTextDelegate(ref aText, ref aIsValid);
            }
        }

        public event TextBoxPassThroughValidatorValidateTextDelegate ValidateText
        {
            add
            {
                _ValidateTextDelegate = (TextBoxPassThroughValidatorValidateTextDelegate)Delegator.Add(_ValidateTextDelegate, value);
            }
            remove
            {
                _ValidateTextDelegate = (TextBoxPassThroughValidatorValidateTextDelegate)Delegator.Remove(_ValidateTextDelegate, value);
            }
        }
    }
}
