/*
 * Links a radio button group to its form's focus ring as one focus stop. It joins the ring once a
 * member button is on a form, and leaves it when the form changes or the last button is removed.
 * While active it turns off the form's arrow-key navigator and uses its own, so arrow keys move
 * the group's selection; on gaining focus it checks and focuses the selected button. The group's
 * selection changes move the Focused flag between buttons, and _SettingFocus marks changes made
 * here so the buttons' FocusedChanged events are not taken as user focus.
 */
namespace quavono
{
	public class RadioButtonCheckRingFocusController : FocusController
	{
		private RadioButtonCheckRing _Ring;
		private bool _SettingFocus;
		private ArrowKeyNavigator _ArrowKeyNavigator;

		/// <summary>
		/// The ring builds this controller before adding any button, so this loop then finds none;
		/// buttons arrive later through Add.
		/// </summary>
		public RadioButtonCheckRingFocusController(RadioButtonCheckRing aRadioButtonCheckRing)
		{
			_Ring = aRadioButtonCheckRing;
			_Ring.SelectedChanged += new RadioButtonSelectedChangedDelegate(this.CheckRingSelectedHandler);
			foreach (RadioButton button in _Ring.Buttons)
			{
				Add(button);
			}
		}
		//handlers
		private void RadioButtonBeforeFormChangedHandler(Control aControl, Form aNewForm, Form aOldForm)
		{
			// On a move the controller first leaves the old form's ring, then joins the new one
			// only if FocusRing is null at that point, so it is not added to a ring twice.
			if (aOldForm != null && FocusRing != null)
			{
				FocusRing.Remove(this);
				Form = null;
				Detach(aOldForm);
			}
			if (aNewForm != null && FocusRing == null)
			{
				Form = aNewForm;
				Attach(aNewForm);
				FocusRing.Add(this);
			}
		}
		private void RadioButtonFocusedChangedHandler(RadioButton aRadioButton, bool aNewFocused, bool aOldFocused)
		{
			if (!_SettingFocus)
			{
				// Only a change to focused counts; the group is made the active controller if it
				// is not focused yet, and the focused button is checked so focus and selection
				// land on the same button.
				if (aNewFocused && aNewFocused != aOldFocused)
				{
					if (!Focused)
					{
						FocusRing.ActiveController = this;
						FocusRing.Active = true;
					}
					aRadioButton.Checked = true;
				}
			}
		}
		private void LeftMouseDownHandler(Control aControl)
		{
			FocusRing.ActiveController = this; //needed to get focus -- Focus does not work here
		}
		private void CheckRingSelectedHandler(RadioButton aNewRadioButton, RadioButton aOldRadioButton)
		{
			// Focus follows the selection only while the group holds focus; the flag keeps the
			// resulting FocusedChanged events from being handled as user focus.
			if (Focused)
			{
				_SettingFocus = true;
				if (aOldRadioButton != null)
				{
					aOldRadioButton.Focused = false;
				}
				if (aNewRadioButton != null)
				{
					aNewRadioButton.Focused = true;
				}
				_SettingFocus = false;
			}
		}
		private void ArrowKeyNavigatorNextHandler()
		{
			SelectNextRadioButton();
		}
		private void ArrowKeyNavigatorPreviousHandler()
		{
			SelectPreviousRadioButton();
		}
		private void SelectPreviousRadioButton()
		{
			_SettingFocus = true;
			// Auto refresh is off for every button while focus and selection move; the old and new
			// buttons are then refreshed once each before it is restored.
			foreach (RadioButton button in _Ring.Buttons)
			{
				button.AutoRefresh = false;
			}
			RadioButton oldSelectedButton = null;
			if (_Ring.Selected != null)
			{
				_Ring.Selected.Focused = false;
				oldSelectedButton = _Ring.Selected;
			}
			
			_Ring.Previous(); //triggers _Ring.SelectedChanged
			
			if (oldSelectedButton != null)
			{
				oldSelectedButton.Refresh();
			}
			if (_Ring.Selected != null)
			{
				_Ring.Selected.Focused = true;
				_Ring.Selected.Refresh();
			}
			
			foreach (RadioButton button in _Ring.Buttons)
			{
				button.AutoRefresh = true;
			}
			_SettingFocus = false;
		}
		private void SelectNextRadioButton()
		{
			_SettingFocus = true;
			// Same steps as SelectPreviousRadioButton, stepping forward instead.
			foreach (RadioButton button in _Ring.Buttons)
			{
				button.AutoRefresh = false;
			}
			RadioButton oldSelectedButton = null;
			if (_Ring.Selected != null)
			{
				_Ring.Selected.Focused = false;
				oldSelectedButton = _Ring.Selected;
			}
			
			_Ring.Next(); //triggers _Ring.SelectedChanged
			
			if (oldSelectedButton != null)
			{
				oldSelectedButton.Refresh();
			}
			if (_Ring.Selected != null)
			{
				_Ring.Selected.Focused = true;
				_Ring.Selected.Refresh();
			}

			foreach (RadioButton button in _Ring.Buttons)
			{
				button.AutoRefresh = true;
			}
			_SettingFocus = false;
		}
		//Overrides
		override protected void On()
		{
			((IFocuser)_Ring).Focuser.Focused = true;
			
			// The selected button is checked and focused under the flag so its FocusedChanged does
			// not loop back into this controller.
			if (_Ring.Selected != null && !_Ring.Selected.Focused)
			{
				_SettingFocus = true;
				_Ring.Selected.Checked = true;
				_Ring.Selected.Focused = true;
				_SettingFocus = false;
			}
		}
		override protected void Off()
		{
			((IFocuser)_Ring).Focuser.Focused = false;
			
			if (_Ring.Selected != null && _Ring.Selected.Focused)
			{
				_SettingFocus = true;
				_Ring.Selected.Focused = false;
				_SettingFocus = false;
			}
		}
		public override void Activate()
		{
			//must disable the form arrow key navigator or it will get the same keys
			FocusRing.ArrowKeyNavigator.Enabled = false;
			
			// A new navigator is made on each activation and dropped in Deactivate, which unhooks
			// this one, so Deactivate must follow Activate.
			_ArrowKeyNavigator = new ArrowKeyNavigator(Keyboard);
			_ArrowKeyNavigator.Enabled = true;
			_ArrowKeyNavigator.Next += new ArrowKeyNavigatorNextDelegate(this.ArrowKeyNavigatorNextHandler);
			_ArrowKeyNavigator.Previous += new ArrowKeyNavigatorPreviousDelegate(this.ArrowKeyNavigatorPreviousHandler);
		}
		public override void Deactivate()
		{
			//must re-enable the form arrow key navigator or it will stay disabled
			FocusRing.ArrowKeyNavigator.Enabled = true;
			
			_ArrowKeyNavigator.Enabled = false;
			_ArrowKeyNavigator.Next -= new ArrowKeyNavigatorNextDelegate(this.ArrowKeyNavigatorNextHandler);
			_ArrowKeyNavigator.Previous -= new ArrowKeyNavigatorPreviousDelegate(this.ArrowKeyNavigatorPreviousHandler);
			_ArrowKeyNavigator = null;
		}
		//interface
		public void Add(RadioButton aRadioButton)
		{
			aRadioButton.FocusedChanged += new RadioButtonFocusedChangedDelegate(this.RadioButtonFocusedChangedHandler);
			aRadioButton.BeforeFormChanged += new ControlBeforeFormChangedDelegate(this.RadioButtonBeforeFormChangedHandler);
			
			((IClicker)aRadioButton).Clicker.Cycle.LeftMouseDown += new LeftMouseDownDelegate(this.LeftMouseDownHandler);
			// The first button found on a form attaches the controller to that form and its focus
			// ring; later buttons reuse it.
			if (Form == null && aRadioButton.Form != null)
			{
				Form = aRadioButton.Form;
				Attach(aRadioButton.Form);
				FocusRing.Add(this);
			}
		}
		public void Remove(RadioButton aRadioButton)
		{
			// The ring takes the button out of Buttons before calling this, so a count of zero
			// means the last button is leaving and the controller detaches from its form.
			if (_Ring.Buttons.Count == 0 && Form != null)
			{
				FocusRing.Remove(this);
				Detach(Form);
				Form = null;
			}
			aRadioButton.FocusedChanged -= new RadioButtonFocusedChangedDelegate(this.RadioButtonFocusedChangedHandler);
			aRadioButton.BeforeFormChanged -= new ControlBeforeFormChangedDelegate(this.RadioButtonBeforeFormChangedHandler);
			((IClicker)aRadioButton).Clicker.Cycle.LeftMouseDown -= new LeftMouseDownDelegate(this.LeftMouseDownHandler);
		}
	}
}
