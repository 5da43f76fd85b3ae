/*
 * Base for text box validators. Subclasses decide validity and the error text, while this class
 * keeps the last result and shows the error in a light yellow popup with an auto-sized label.
 * Validate records the result in Valid, Show and Hide display and dismiss the popup through an
 * error trigger, and Attach keeps the text box's own popup from hiding while the text is invalid
 * or an error is being shown.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
    public abstract class TextBoxValidator
    {
        private TextBox _TextBox;
        
        private bool _HidingError;
        private bool _ShowingError;

        private BasicPopup _ErrorPopup;
        private TextBoxErrorTrigger _ErrorTrigger;
        private Label _ErrorLabel;
        private bool _Valid;
    
        protected abstract bool InternalValidate(ref string aText);

        public abstract string Error { get; }


        /// <summary>
        /// Valid starts true and the trigger starts off. The error popup has AutoRefresh off, so
        /// Show refreshes it itself when it is already displayed.
        /// </summary>
        public TextBoxValidator(TextBox aTextBox)
        {
            _TextBox = aTextBox;
            _Valid = true;

            _ErrorPopup = new BasicPopup();
            _ErrorPopup.Colors.Fill = Color.LightYellow;
            _ErrorPopup.Cycle.AllowHide += new PopupAllowHideDelegate(ErrorPopupAllowHideHandler);

            _ErrorPopup.AutoRefresh = false;

            _ErrorLabel = new Label();
            _ErrorLabel.Parent = _ErrorPopup;
            _ErrorLabel.AutoSize.On();
            _ErrorLabel.Colors.ShowFill = false;
            _ErrorLabel.Margins.Left = TackleBox.Sizes.TextBoxErrorMargin;
            _ErrorLabel.Margins.Top = TackleBox.Sizes.TextBoxErrorMargin;
            _ErrorLabel.Margins.Right = TackleBox.Sizes.TextBoxErrorMargin;
            _ErrorLabel.Margins.Bottom = TackleBox.Sizes.TextBoxErrorMargin;

            _ErrorTrigger = new TextBoxErrorTrigger(_TextBox, _ErrorPopup);
            _ErrorTrigger.Off();
        }


        /// <summary>
        /// Can only turn an allowed hide into a refusal: the text box popup stays up while an error
        /// popup is being shown or the last validation failed.
        /// </summary>
        private void TextBoxPopupAllowHideHandler(Popup aPopup, ref bool aAllowHidePopup)
        {
            if (aAllowHidePopup == true)
                aAllowHidePopup = ((_ShowingError == false) && (this.Valid == true));
        }

        /// <summary>
        /// Keeps the error popup up whenever the last validation failed.
        /// </summary>
        private void ErrorPopupAllowHideHandler(Popup aPopup, ref bool aAllowHidePopup)
        {
            if (this.Valid == false)
                aAllowHidePopup = false;
        }

        public bool Validate(ref string aText)
        {
            _Valid = this.InternalValidate(ref aText);
            return _Valid;
        }

        public void Show()
        {
            // The label text comes from the validator currently assigned to the text box, and the
            // popup takes the label's auto-sized bounds.
            _ErrorLabel.Text = this.TextBox.Validator.Error;
            _ErrorPopup.Bounds.Size = _ErrorLabel.Bounds.Size;

            if (_ErrorPopup.IsDisplayed == false)
                this.ShowPopup();
            else
                _ErrorPopup.Refresh();
        }

        /// <summary>
        /// Resets Valid to true before hiding, so the error popup's allow-hide handler no longer
        /// blocks the hide.
        /// </summary>
        public void Hide()
        {
            _Valid = true;

            if (_ErrorPopup.IsDisplayed == true)
                this.HidePopup();
        }

        /// <summary>
        /// ShowingError and HidingError are true only while the trigger call runs, so handlers can
        /// tell these calls apart from other shows and hides.
        /// </summary>
        public void ShowPopup()
        {
            _ShowingError = true;
            _ErrorTrigger.Show();
            _ShowingError = false;
        }

        public void HidePopup()
        {
            _HidingError = true;
            _ErrorTrigger.Hide();
            _HidingError = false;
        }

        public BasicPopup ErrorPopup
        {
            get
            {
                return _ErrorPopup;
            }
        }

        public TextBox TextBox
        {
            get
            {
                return _TextBox;
            }
        }

        public bool HidingError
        {
            get
            {
                return _HidingError;
            }
        }

        public bool ShowingError
        {
            get
            {
                return _ShowingError;
            }
        }

        public void Attach()
        {
            _TextBox.Controller.Popup.Cycle.AllowHide += new PopupAllowHideDelegate(TextBoxPopupAllowHideHandler);
        }

        /// <summary>
        /// Detach also hides a displayed error, which resets Valid to true.
        /// </summary>
        public void Detach()
        {
            _TextBox.Controller.Popup.Cycle.AllowHide -= new PopupAllowHideDelegate(TextBoxPopupAllowHideHandler);

            if (_ErrorPopup.IsDisplayed == true)
                this.Hide();
        }

        public bool Valid
        {
            get
            {
                return _Valid;
            }
        }





    }
}
