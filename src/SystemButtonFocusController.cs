/*
 * Keeps a SystemButton in the form's focus ring only while it is both visible and enabled, and
 * makes it the active controller on a left mouse press. Attach subscribes to the button's enabled,
 * visible and left-mouse-down notifications, and Detach removes the same three handlers. Gaining
 * focus also makes the button default, while losing focus clears only the focused flag.
 */
namespace quavono
{
	public class SystemButtonFocusController : FocusController
	{
		private SystemButton _SystemButton;

		public SystemButtonFocusController(SystemButton aSystemButton) : base(aSystemButton)
		{
			_SystemButton = aSystemButton;
		}

		private void SystemButtonEnabledChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
		{
			// A change to disabled removes the button from the ring. A change to enabled re-adds
			// it only if it is also visible, so enabling a hidden button leaves it out.
			if (aNewValue != aOldValue)
			{
				if (!_SystemButton.Enabled)
				{
					FocusRing.Remove(this);
				}
				else if (_SystemButton.Visible && _SystemButton.Enabled)
				{
					FocusRing.Add(this);
				}
			}
		}

		private void SystemButtonVisibleChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
		{
			if (aNewValue != aOldValue)
			{
				// This mirrors the enabled handler: becoming visible re-adds the button only if it
				// is also enabled.
				if (!_SystemButton.Visible)
				{
					FocusRing.Remove(this);
				}
				else if (_SystemButton.Visible && _SystemButton.Enabled)
				{
					FocusRing.Add(this);
				}
			}
		}
		
		private void SystemButtonLeftMouseDownHandler(Control aControl)
		{
			FocusRing.ActiveController = this;
		}

		protected override void On()
		{
			_SystemButton.Focuser.Focused = true;
			// The guard avoids raising DefaultChanged and Changed again, since the Default setter
			// raises both on every assignment.
			if (!_SystemButton.Default)
			{
				_SystemButton.Default = true;
			}
		}

		protected override void Off()
		{
			_SystemButton.Focuser.Focused = false;
		}

		public override void Attach(Form aForm)
		{
			_SystemButton.EnabledChanged += new ControlEnabledChangedDelegate(SystemButtonEnabledChangedHandler);
			_SystemButton.VisibleChanged += new ControlVisibleChangedDelegate(SystemButtonVisibleChangedHandler);
			((IClicker)_SystemButton).Clicker.Cycle.LeftMouseDown += new LeftMouseDownDelegate(SystemButtonLeftMouseDownHandler);
		}
		
		public override void Detach(Form aForm)
		{
			_SystemButton.EnabledChanged -= new ControlEnabledChangedDelegate(SystemButtonEnabledChangedHandler);
			_SystemButton.VisibleChanged -= new ControlVisibleChangedDelegate(SystemButtonVisibleChangedHandler);
			((IClicker)_SystemButton).Clicker.Cycle.LeftMouseDown -= new LeftMouseDownDelegate(SystemButtonLeftMouseDownHandler);
		}
	}
}
