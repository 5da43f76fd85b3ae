/*
 * Rejects text shorter than a minimum length and gives the base validator a message built from
 * that length. The message is rebuilt whenever ValidLength is set, so it always names the limit in
 * use.
 */
namespace quavono
{
	/// <summary>
	/// Summary description for TextBoxDropDownLengthValidator
	/// </summary>
	public class TextBoxDropDownLengthValidator : quavono.TextBoxDropDownValidator
	{
		#region Variables
		private string _Error;
		private int _ValidLength;
		#endregion
		#region Constructors
		public TextBoxDropDownLengthValidator(TextBoxDropDown aTextBoxDropDown, int aValidLength): base(aTextBoxDropDown)
		{
			_ValidLength = aValidLength;
			_Error = string.Format("Text must be at least {0} characters.", _ValidLength);
		}
		#endregion
		#region Overrides
		protected override bool IsValid(ref string aText)
		{
			// The limit itself passes: with ValidLength 3, "abc" is valid and "ab" is not. A limit
			// of zero or less accepts any text, including an empty one.
			if (aText.Length < _ValidLength)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		protected override string Error
		{
			get
			{
				return _Error;
			}
		}
		#endregion
		#region Properties
		public int ValidLength
		{
			get
			{
				return _ValidLength;
			}
			set
			{
				_ValidLength = value;
				_Error = string.Format("Text must be at least {0} characters.", _ValidLength);
			}
		}
		#endregion
	}
}
