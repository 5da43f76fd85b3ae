/*
 * Ties a control's focus state to a focus controller. A focus change that actually flips the state
 * repaints the control. Replacing the controller moves the form's focus-ring registration from the
 * old controller to the new one.
 */
using System;

namespace quavono
{
	public class ControlFocuser : Focuser
	{
		public ControlFocuser(Control aControl)
		{
			_Control = aControl;
		}
		
		protected override void OnFocusChanged(bool aNewFocused, bool aOldFocused)
		{
			if (aNewFocused != aOldFocused) {
				_Control.Refresh();
			}
		}
	
		protected override void SetFocusController(FocusController aFocusController)
		{
			if (aFocusController == null) {
				throw new Exception(this.GetType().FullName + String.Format(".SetFocusController(): Cannot assign a null focus controller.",new object[0]));
			}
			// While the control sits on a form, the old controller is detached and removed from
			// the ring before the base class swaps it. The new controller is then added and
			// attached, in that order.
			if (_Control.Form != null) {
				FocusController.Form = null;
				FocusController.Detach(_Control.Form);
				_Control.Form.FocusRing.Remove(FocusController);
			}
			base.SetFocusController(aFocusController);
			if (_Control.Form != null) {
				_Control.Form.FocusRing.Add(FocusController);
				FocusController.Form = _Control.Form;
				FocusController.Attach(_Control.Form);
			}
		}
		
		private Control _Control;
	}
}
