/*
 * Accepts every text: IsValid always returns true and Error is empty, so attaching it adds no rule
 * on top of the base validator's popup handling.
 */
namespace quavono
{
	/// <summary>
	/// Summary description for NullTextBoxDropDownValidator
	/// </summary>
	public class NullTextBoxDropDownValidator : quavono.TextBoxDropDownValidator
	{
		public NullTextBoxDropDownValidator(TextBoxDropDown aTextBoxDropDown) : base(aTextBoxDropDown)
		{
		}
		protected override bool IsValid(ref string aText)
		{
			return true;
		}
		protected override string Error
		{
			get
			{
				return string.Empty;
			}
		}
	}
}
