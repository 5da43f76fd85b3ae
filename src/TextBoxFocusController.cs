/*
 * Connects a text box to a focus ring. Gaining focus starts editing and listens for Space; losing
 * focus commits or cancels the edit depending on validation. Attach and Detach manage the enabled,
 * visible and after-start-edit subscriptions, while Activate and Deactivate manage Tab handling,
 * which cycles the ring. Handlers can be removed with new delegate instances because delegates
 * compare equal by target and method.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace quavono
{
    public class TextBoxFocusController : FocusController
    {
        private TextBoxController _TextBoxController;
        private TextBox _TextBox;

        public TextBoxFocusController(TextBoxController aTextBoxController)
            : base(aTextBoxController.TextBox)
        {
            _TextBoxController = aTextBoxController;
            _TextBox = aTextBoxController.TextBox;
        }

        /// <summary>
        /// When an edit starts by any means, this controller becomes the ring's active one, keeping
        /// focus and editing state in step.
        /// </summary>
        private void TextBoxAfterStartEditHandler(TextBox aTextBox)
        {
            this.FocusRing.ActiveController = this;
        }

        /// <summary>
        /// A disabled text box leaves the ring and has its property refresher run; re-enabling adds
        /// it back. Calls where the value did not change are ignored.
        /// </summary>
        private void TextBoxEnabledChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
        {
            if (aNewValue != aOldValue)
            {
                if (aControl.Enabled == false)
                {
                    this.FocusRing.Remove(this);
                    ((IPropertyChangedRefresher)_TextBox).Refresher.Refresh();
                }
                else
                {
                    this.FocusRing.Add(this);
                }
            }
        }

        /// <summary>
        /// Visibility changes are ignored while an edit is starting or ending. Otherwise, hiding
        /// removes the box from the ring and runs its visible refresher, and showing adds it back.
        /// </summary>
        private void TextBoxVisibleChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
        {
            if ((aNewValue != aOldValue) && (_TextBoxController.StartingEdit == false) && (_TextBoxController.EndingEdit == false))
            {
                if (aControl.Visible == false)
                {
                    this.FocusRing.Remove(this);
                    ((IVisibleChangedRefresher)_TextBox).Refresher.Refresh();
                }
                else
                {
                    this.FocusRing.Add(this);
                }
            }
        }

        /// <summary>
        /// Does nothing when the Windows text box accepts tabs, which leaves Tab to the text.
        /// Otherwise it activates the ring if needed and cycles forward, or backward while Shift is
        /// held.
        /// </summary>
        private void TabKeyDownHandler(Key aKey)
        {
            if (_TextBoxController.WindowsTextBox.AcceptsTab == false)
            {
                if (this.FocusRing.Active == false)
                    this.FocusRing.Active = true;

                FocusRingDirection FocusDirection;

                if (_TextBoxController.Keyboard.Shift.IsDown == false)
                    FocusDirection = FocusRingDirection.Forward;
                else
                    FocusDirection = FocusRingDirection.Backward;

                this.FocusRing.Cycle(FocusDirection);
            }
        }

        private void SpaceKeyDownHandler(Key aKey)
        {
            if (_TextBox.Focuser.Focused == true)
            {
                _TextBox.StartEdit();
            }
        }

        /// <summary>
        /// Starts an edit unless one is already running or starting, then listens for Space and
        /// marks the text box focused.
        /// </summary>
        protected override void On()
        {
            if ((_TextBoxController.Editing == false) && (_TextBoxController.StartingEdit == false))
                _TextBoxController.StartEdit();

            this.FocusRing.Keyboard.Space.KeyDown += new KeyDownDelegate(SpaceKeyDownHandler);
            _TextBox.Focuser.Focused = true;
        }

        /// <summary>
        /// An edit that is still open and not already ending is committed when the text box's
        /// validator reports valid and cancelled otherwise. The focused flag is cleared after that.
        /// </summary>
        protected override void Off()
        {
            this.FocusRing.Keyboard.Space.KeyDown -= new KeyDownDelegate(SpaceKeyDownHandler);
            if ((_TextBoxController.Editing == true) && (_TextBoxController.EndingEdit == false))
            {
                if (_TextBoxController.TextBox.Validator.Valid == true)
                    _TextBoxController.EndEdit();
                else
                    _TextBoxController.CancelEdit();
            }

            _TextBox.Focuser.Focused = false;
        }

        public override void Attach(Form aForm)
        {
            _TextBox.EnabledChanged += new ControlEnabledChangedDelegate(TextBoxEnabledChangedHandler);
            _TextBox.VisibleChanged += new ControlVisibleChangedDelegate(TextBoxVisibleChangedHandler);
            _TextBox.Controller.AfterStartEdit += new TextBoxAfterStartEditDelegate(TextBoxAfterStartEditHandler);
        }

        public override void Detach(Form aForm)
        {
            _TextBox.EnabledChanged -= new ControlEnabledChangedDelegate(TextBoxEnabledChangedHandler);
            _TextBox.VisibleChanged -= new ControlVisibleChangedDelegate(TextBoxVisibleChangedHandler);
            _TextBox.Controller.AfterStartEdit -= new TextBoxAfterStartEditDelegate(TextBoxAfterStartEditHandler);
        }

        public override void Activate()
        {
            _TextBoxController.Keyboard.Tab.KeyDown += new KeyDownDelegate(TabKeyDownHandler);
        }

        public override void Deactivate()
        {
            _TextBoxController.Keyboard.Tab.KeyDown -= new KeyDownDelegate(TabKeyDownHandler);
        }
    }
}
