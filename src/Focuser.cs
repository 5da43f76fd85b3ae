/*
 * Holds a focused flag and keeps it in step with a FocusController in its form's focus ring.
 * Setting Focused does nothing unless a controller with an enabled ring is assigned. Otherwise it
 * raises BeforeFocusedChanged, stores the value, calls OnFocusChanged and raises
 * AfterFocusedChanged. Around that sequence it either first points the ring at the controller and
 * activates the ring, or afterwards pushes the value into the controller. FocusOrder reads and
 * moves the controller's position in the ring.
 */
using System;

namespace quavono
{
	public class Focuser
	{
		public Focuser()
		{
		}
		
		protected virtual void OnFocusChanged(bool aNewFocused, bool aOldFocused)
		{
		}
		
		/// <summary>
		/// Only stores the controller; subclasses add registration with the form.
		/// </summary>
		protected virtual void SetFocusController(FocusController aFocusController)
		{
			if (aFocusController == null) {
				throw new Exception(this.GetType().FullName + String.Format(".SetFocusController(): Cannot assign a null focus controller.",new object[0]));
			}
			_FocusController = aFocusController;
		}
		
		public bool Focused {
			get { return _Focused; }
			set {
				// Either flag makes a nested set, arriving while a previous set is still running,
				// do nothing.
				if ((_FocusController != null) && 
				    (_FocusController.FocusRing != null) && 
				    (_FocusController.FocusRing.Enabled) && 
				    (!_Jumpstarting) &&
				    (!_SettingFocused)) {
					// Gaining focus while the controller is not yet focused: the ring is pointed
					// at the controller and activated directly, and the controller's Focused
					// setter is not called.
					if ((value) && (!_FocusController.Focused)) {
						_Jumpstarting = true;
						_FocusController.FocusRing.ActiveController = _FocusController;
						_FocusController.FocusRing.Active = true;
						bool oldFocusValue = _Focused;
						TriggerBeforeFocusedChanged(value,oldFocusValue);
						_Focused = value;
						OnFocusChanged(_Focused,oldFocusValue);
						TriggerAfterFocusedChanged(_Focused,oldFocusValue);
						_Jumpstarting = false; 
					} else {
						// Every other case, including unfocusing and setting true while already
						// focused, notifies first and then passes the value to the controller. The
						// events fire even when the value does not change.
						_SettingFocused = true;
						bool oldFocusValue = _Focused;
						TriggerBeforeFocusedChanged(value,oldFocusValue);
						_Focused = value;
						OnFocusChanged(_Focused,oldFocusValue);
						TriggerAfterFocusedChanged(_Focused,oldFocusValue);
						if (_FocusController != null) {
							_FocusController.Focused = _Focused;
						}
						_SettingFocused = false;
					}
				} 
			}
		}
		
		public FocusController FocusController {
			get { return _FocusController; }
			set { SetFocusController(value); }
		}
		
		/// <summary>
		/// Returns -1 when there is no controller or the controller has no ring, which happens when
		/// its form is unset.
		/// </summary>
		public int FocusOrder {
			get {
				if ((_FocusController != null) && 
			    	(_FocusController.FocusRing != null)) {
					return _FocusController.FocusRing.IndexOf(_FocusController);
				}
				return -1;
			}
			set {
				if (_FocusController == null) {
					throw new Exception(this.GetType().FullName + String.Format(".set_FocusOrder(): FocusController must be assigned in order to set focus order.",new object[0]));
				}
				if (_FocusController.FocusRing == null) {
					throw new Exception(this.GetType().FullName + String.Format(".set_FocusOrder(): Control must be parented to a form in order to set focus order.",new object[0]));
				}
				// The old position is read before the move, so the event reports both positions.
				int oldFocusOrder = FocusOrder;
				_FocusController.FocusRing.SetFocusOrder(_FocusController,value);
				TriggerFocusOrderChanged(value,oldFocusOrder);
			}
		}
		
		private void TriggerBeforeFocusedChanged(bool aNewValue, bool aOldValue)
		{
			if (_BeforeFocusedChangedDelegate != null) _BeforeFocusedChangedDelegate(aNewValue,aOldValue);
		}

		public event FocusedChangedDelegate BeforeFocusedChanged {
			add { _BeforeFocusedChangedDelegate = (FocusedChangedDelegate) Delegator.Add(_BeforeFocusedChangedDelegate,value); }
			remove { _BeforeFocusedChangedDelegate = (FocusedChangedDelegate) Delegator.Remove(_BeforeFocusedChangedDelegate,value); }
		}
		
		private void TriggerAfterFocusedChanged(bool aNewValue, bool aOldValue)
		{
			if (_AfterFocusedChangedDelegate != null) _AfterFocusedChangedDelegate(aNewValue,aOldValue);
		}

		public event FocusedChangedDelegate AfterFocusedChanged {
			add { _AfterFocusedChangedDelegate = (FocusedChangedDelegate) Delegator.Add(_AfterFocusedChangedDelegate,value); }
			remove { _AfterFocusedChangedDelegate = (FocusedChangedDelegate) Delegator.Remove(_AfterFocusedChangedDelegate,value); }
		}
		
		private void TriggerFocusOrderChanged(int aNewValue, int aOldValue)
		{
			if (_FocusOrderChangedDelegate != null) _FocusOrderChangedDelegate(aNewValue,aOldValue);
		}

		public event FocusOrderChangedDelegate FocusOrderChanged {
			add { _FocusOrderChangedDelegate = (FocusOrderChangedDelegate) Delegator.Add(_FocusOrderChangedDelegate,value); }
			remove { _FocusOrderChangedDelegate = (FocusOrderChangedDelegate) Delegator.Remove(_FocusOrderChangedDelegate,value); }
		}

		
		/// <summary>
		/// Kept locally and returned by the getter as is; it is not read from the controller.
		/// </summary>
		private bool _Focused;
		private FocusController _FocusController;
		private bool _Jumpstarting;
		private bool _SettingFocused;
		
		private FocusedChangedDelegate _BeforeFocusedChangedDelegate;
		private FocusedChangedDelegate _AfterFocusedChangedDelegate;
		private FocusOrderChangedDelegate _FocusOrderChangedDelegate;
	}
}
