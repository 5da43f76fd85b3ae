/*
 * Adapts a subclass's text rule, given through IsValid and Error, to a pass-through validator on
 * the drop-down's text box. It also coordinates the validator's error popup with the drop-down
 * popup. The constructor only builds the validator and routes its requests. Attach hooks the
 * popup's cycle events and then installs the validator, and Detach reverses both.
 */
using System.Windows.Forms;

namespace quavono
{
	/// <summary>
	/// Summary description for TextBoxDropDownValidator
	/// </summary>
	public abstract class TextBoxDropDownValidator
	{
		#region Variables
		private quavono.TextBoxDropDown _TextBoxDropDown;
		/// <summary>
		/// Set only when BeforeShow had to hide a visible error popup, so that AfterShow knows to
		/// show it again; AfterShow clears it.
		/// </summary>
		private bool _RedisplayErrorPopup;
		private quavono.TextBoxPassThroughValidator _Validator;

		/// <summary>
		/// True only while Detach or Attach is assigning the text box's Validator; the AllowHide
		/// handler reads these to refuse hiding during the assignment.
		/// </summary>
		private bool _HidingValidator;
		private bool _ShowingValidator;
		#endregion
		#region Abstracts
		protected abstract bool IsValid(ref string aText);
		protected abstract string Error{get;}
		#endregion
		#region Constructors
		public TextBoxDropDownValidator(TextBoxDropDown aTextBoxDropDown)
		{
			_TextBoxDropDown = aTextBoxDropDown;

			_Validator = new TextBoxPassThroughValidator(_TextBoxDropDown.Controller.TextBox);
			_Validator.ValidateText += new TextBoxPassThroughValidatorValidateTextDelegate(ValidatorValidateTextHandler);
			_Validator.GetError += new quavono.TextBoxPassThroughValidatorGetErrorDelegate(ValidatorGetErrorHandler);
		}
		#endregion
		#region Event Handlers
		private void ValidatorGetErrorHandler(ref string aError)
		{
			aError = Error;
		}
		private void ValidatorValidateTextHandler(ref string aText, ref bool aIsValid)
		{
			// The controller hooks run around the check, and aText is passed by reference, so
			// IsValid sees any change BeforeValidate made.
			_TextBoxDropDown.Controller.BeforeValidate(ref aText);
			aIsValid = IsValid(ref aText);
			_TextBoxDropDown.Controller.AfterValidate(ref aText);
		}
		private void TextBoxDropDownBeforeShowHandler(Popup aPopup)
		{
			// The error popup is hidden before the drop-down shows and put back after it shows, so
			// it stays displayed along with the drop-down.
			if (_Validator.ErrorPopup.IsDisplayed)
			{
				_Validator.HidePopup();
				_RedisplayErrorPopup = true;
			}
		}
		private void TextBoxDropDownAfterShowHandler(Popup aPopup)
		{
			if (_RedisplayErrorPopup)
			{
				_RedisplayErrorPopup = false;
				_Validator.ShowPopup();
			}
		}
		private void TextBoxDropDownPopupAllowHideHandler(Popup aPopup, ref bool aAllowHidePopup)
		{
			// This handler only ever sets false. When none of these conditions holds,
			// aAllowHidePopup keeps whatever value it already had.
			if (_Validator.ErrorPopup.IsDisplayed || 
				_Validator.ShowingError ||
				_HidingValidator ||
				_ShowingValidator)
			{
				aAllowHidePopup = false;
			}
		}
		#endregion
		#region Properties
		public quavono.TextBoxDropDown TextBoxDropDown
		{
			get
			{
				return _TextBoxDropDown;
			}
		}
		#endregion
		#region Methods
		public void Attach()
		{
			// Attach to the TextBoxDropDown's Popup Cycle events to control
			// the displayal of the error popup.
			_TextBoxDropDown.Controller.Popup.Cycle.AllowHide += new PopupAllowHideDelegate(TextBoxDropDownPopupAllowHideHandler);
			_TextBoxDropDown.Controller.Popup.Cycle.BeforeShow += new quavono.PopupBeforeShowDelegate(TextBoxDropDownBeforeShowHandler);
			_TextBoxDropDown.Controller.Popup.Cycle.AfterShow += new quavono.PopupAfterShowDelegate(TextBoxDropDownAfterShowHandler);

			// Protect against the AnchorLink's TextBoxDropDownLink.TriggerShow() event by preventing hiding
			// if it occurs within the set.
			_ShowingValidator = true;
			_TextBoxDropDown.Controller.TextBox.Validator = _Validator;
			_ShowingValidator = false;
		}
		public void Detach()
		{
			// Mirrors Attach in reverse: the validator is removed while hiding is blocked, and
			// only then are the popup handlers unhooked.
			_HidingValidator = true;
			_TextBoxDropDown.Controller.TextBox.Validator = null;
			_HidingValidator = false;

			_TextBoxDropDown.Controller.Popup.Cycle.AllowHide -= new quavono.PopupAllowHideDelegate(TextBoxDropDownPopupAllowHideHandler);
			_TextBoxDropDown.Controller.Popup.Cycle.BeforeShow -= new quavono.PopupBeforeShowDelegate(TextBoxDropDownBeforeShowHandler);
			_TextBoxDropDown.Controller.Popup.Cycle.AfterShow -= new quavono.PopupAfterShowDelegate(TextBoxDropDownAfterShowHandler);
		}
		#endregion
	}
}
