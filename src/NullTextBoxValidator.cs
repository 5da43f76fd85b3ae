/*
 * Validator that accepts every text and reports an empty error message, so validation with it
 * never fails.
 */
namespace quavono
{
    public class NullTextBoxValidator :  TextBoxValidator
    {
        public NullTextBoxValidator(TextBox aTextBox) : base(aTextBox)
        {
        }

        public override string Error
        {
            get
            {
                return string.Empty;
            }
        }

        protected override bool InternalValidate(ref string aText)
        {
            return true;
        }
    }
}
