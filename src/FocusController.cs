/*
 * Represents one controller's place in a form's focus ring. The ring comes from the assigned Form,
 * and there is none while Form is null. Setting Focused makes this controller the ring's active
 * one, or clears it, and then calls On or Off when the ring is enabled. The hooks and the
 * Activate, Deactivate, Attach and Detach methods do nothing here and are left for subclasses.
 */
using System.Windows.Forms;

namespace quavono
{
	public class FocusController
	{
		public FocusController()
		{
		}

		public FocusController(Control aControl)
		{
			_Control = aControl;
		}

		~FocusController()
		{
			// Records in the log that the finalizer ran.
			GarbageCollectorLog.Collected(this);
		}

		private void SetFocused(bool aFocused)
		{
			// Guards against re-entering this method while a change is under way; nested calls are
			// ignored, and the finally block resets the flag even if a hook throws.
			if (!_SettingFocused) {
				_SettingFocused = true;
				try {
					// Nothing changes while there is no form or while its ring is inactive.
					if ((FocusRing != null) && (FocusRing.Active)) { 
						if (aFocused) {
							FocusRing.ActiveController = this;
						} else if (Focused) {
							FocusRing.ActiveController = null;
						}
						if (FocusRing.Enabled) {
							if (aFocused) On(); else Off();
						}
					}
				} finally {
					_SettingFocused = false;
				}
			}
		}
		
		protected Keyboard Keyboard {
			get { return FocusRing.Keyboard; }
		}
		
		// subclassed focus controllers can have special behavior on and off
		protected virtual void On() {}	
		protected virtual void Off() {}
		
		public virtual void Activate() {}
		public virtual void Deactivate() {}
		public virtual void Attach(Form aForm) {}
		public virtual void Detach(Form aForm) {}

		public Control Control {
			get { return _Control; }
		}
		
		public bool Focused {
			get { return (FocusRing != null) && (FocusRing.Active) && (FocusRing.ActiveController == this); }
			set { SetFocused(value); }
		}
		
		// where is this focus controller's FocusRing?
		public FocusRing FocusRing {
			get { if (_Form != null) return _Form.FocusRing; 
				return null; }
		}
		
		public Form Form {
			get { return _Form; }
			set { _Form = value; }
		}

		private Control _Control;
		private Form _Form;
		private bool _SettingFocused;
	}
}
