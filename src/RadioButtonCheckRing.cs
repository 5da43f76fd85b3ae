/*
 * Coordinates a group of radio buttons so that checking one unchecks the previously selected one,
 * and steps the selection forward and back through a Ringer over the enabled, visible buttons.
 * Select unchecks the old button, moves the ringer, checks the new one, then raises
 * SelectedChanged with the new and old buttons. While it works, _Checking stops the buttons' own
 * CheckedChanged events from re-entering the ring. Disabling or hiding a button unchecks it and
 * drops it from the ringer; enabling or showing one rebuilds the ringer. A focus controller made
 * here links the group to its form's keyboard focus.
 */
namespace quavono
{
	public class RadioButtonCheckRing : IFocuser
	{
		private RadioButtonCollection _RadioButtons;
		private Ringer _Ringer;
		
		private bool _Checking;
		private RadioButton _Selected;
		
		private Focuser _Focuser;
		private RadioButtonCheckRingFocusController _FocusController;
		
		private RadioButtonSelectedChangedDelegate _SelectedDelegate;

		public RadioButtonCheckRing()
		{
			_RadioButtons = new RadioButtonCollection();
			_Ringer = new Ringer(_RadioButtons);
			
			_Focuser = new Focuser();
			_FocusController = new RadioButtonCheckRingFocusController(this);
			_Focuser.FocusController = _FocusController;
		}
		public RadioButtonCheckRing(params RadioButton[] aRadioButtons)
		{
			_RadioButtons = new RadioButtonCollection();
			_Ringer = new Ringer(_RadioButtons);
			
			_Focuser = new Focuser();
			_FocusController = new RadioButtonCheckRingFocusController(this);
			_Focuser.FocusController = _FocusController;
			
			foreach (RadioButton button in aRadioButtons)
			{
				Add(button);
			}
		}
		//Handlers
		private void RadioButtonCheckedHandler(RadioButton aRadioButton)
		{
			// Outside the ring's own changes, a button checked by the user becomes the selection;
			// unchecking the selected button moves the selection to the ringer's next button.
			if (!_Checking)
			{
				if (aRadioButton.Checked)
				{
					Select(aRadioButton);
				}
				else if (aRadioButton == _Selected)
				{
					RadioButton next = (RadioButton)_Ringer.Next();
					Select(next);
				}
			}
		}
		private void RadioButtonEnabledChangedHandler(Control aControl, bool aNewValue, bool aOldValue) 
		{
			if (aNewValue != aOldValue)
			{
				RadioButton button = (RadioButton)aControl;
				// Focus is read before the button is unchecked and dropped; if it was focused and
				// the ringer is now empty, the form's focus ring cycles away from the group.
				bool focused = button.Focused;
				if (button.Enabled)
				{	
					RepopulateRinger();
				}
				else
				{
					if (button.Checked)
					{
						button.Checked = false;
					}
					_Ringer.Remove(button);
					if (focused && _Ringer.Current == null)
					{
						_FocusController.FocusRing.Cycle();
					}
				}
			}
		}
		private void RadioButtonVisibleChangedHandler(Control aControl, bool aNewValue, bool aOldValue) 
		{
			if (aNewValue != aOldValue)
			{
				RadioButton button = (RadioButton)aControl;
				bool focused = button.Focused;
				if (button.Visible)
				{
					RepopulateRinger();
				}
				else
				{
					if (button.Checked)
					{
						button.Checked = false;
					}
					_Ringer.Remove(button);
					if (focused && _Ringer.Current == null)
					{
						_FocusController.FocusRing.Cycle();
					}
				}
			}
		}
		private void RepopulateRinger()
		{
			if (_RadioButtons.Count > 0)
			{
				PaintDeck paintDeck = _RadioButtons[0].PaintDeck; //just needs a reference to PaintDeck
				paintDeck.StartCacheMode(); //cache because of Checked = false
	
				// The ringer's current button is captured before Clear so the previous selection
				// is kept across the rebuild; otherwise whatever the rebuilt ringer reports as
				// current is selected, which may be null.
				RadioButton lastSelected = (RadioButton)_Ringer.Current;
		
				_Ringer.Clear();
				foreach (RadioButton button in _RadioButtons)
				{
					if (button.Enabled && button.Visible)
					{
						_Ringer.Add(button);
					}
				}
				if (lastSelected != null)
				{
					Select(lastSelected);
				}
				else
				{
					Select((RadioButton)_Ringer.Current);
				}
				paintDeck.EndCacheMode();
			}
		}
		private void Select(RadioButton aRadioButton)
		{
			_Checking = true;
			// The previous selection is kept for SelectedChanged, raised only after _Checking is
			// reset so handlers may change buttons again.
			RadioButton storedSelected = _Selected;
			try
			{
				if (_Selected != null)
				{
					_Selected.Checked = false;
				}
				_Selected = aRadioButton;
				_Ringer.Current = aRadioButton;
				// Select(null) only clears the selection: the old button is unchecked and nothing
				// new is checked.
				if (_Selected != null && !_Selected.Checked)
				{
					_Selected.Checked = true;
				}
			}
			finally
			{
				_Checking = false;
			}
			TriggerSelectedChanged(aRadioButton, storedSelected);
		}
		//interface
		public void Add(RadioButton aRadioButton)
		{
			_Checking = true;
			try
			{
				_RadioButtons.Add(aRadioButton);
				_Ringer.Add(aRadioButton);
				
				// A new button starts unchecked; it becomes the selection if the group has none or
				// the ringer's current button is not checked.
				aRadioButton.Checked = false;
				
				aRadioButton.CheckedChanged += new RadioButtonCheckedChangedDelegate(this.RadioButtonCheckedHandler);
				aRadioButton.EnabledChanged += new ControlEnabledChangedDelegate(this.RadioButtonEnabledChangedHandler);
				aRadioButton.VisibleChanged += new ControlVisibleChangedDelegate(this.RadioButtonVisibleChangedHandler);

				if (_Selected == null || !((RadioButton)_Ringer.Current).Checked)
				{
					Select(aRadioButton);
				}
				
				_FocusController.Add(aRadioButton);
			}
			finally
			{
				_Checking = false;
			}
		}
		public void Remove(RadioButton aRadioButton)
		{
			_Checking = true;
			try
			{
				_RadioButtons.Remove(aRadioButton);
				_FocusController.Remove(aRadioButton);
				
				aRadioButton.CheckedChanged -= new RadioButtonCheckedChangedDelegate(this.RadioButtonCheckedHandler);
				aRadioButton.EnabledChanged -= new ControlEnabledChangedDelegate(this.RadioButtonEnabledChangedHandler);
				aRadioButton.VisibleChanged -= new ControlVisibleChangedDelegate(this.RadioButtonVisibleChangedHandler);
				
				// A checked button being removed passes the selection to the ringer's next button
				// first, and only then leaves the ringer.
				if (aRadioButton.Checked)
				{
					aRadioButton.Checked = false;
					_Ringer.Next();
					Select((RadioButton)_Ringer.Current);
				}
				
				_Ringer.Remove(aRadioButton);
			}
			finally
			{
				_Checking = false;
			}
		}
		/// <summary>
		/// If stepping leaves no current button, the selection is left as it was.
		/// </summary>
		public void Next()
		{
			_Ringer.Next();
			if (_Ringer.Current != null)
			{
				Select((RadioButton)_Ringer.Current);
			}
		}
		public void Previous()
		{
			_Ringer.Previous();
			if (_Ringer.Current != null)
			{
				Select((RadioButton)_Ringer.Current);
			}
		}
		//properties
		public RadioButtonCollection Buttons
		{
			get
			{
				return _RadioButtons;
			}
		}
		/// <summary>
		/// Null until a button has been added and selected.
		/// </summary>
		public RadioButton Selected
		{
			get
			{
				return _Selected;
			}
		}
		
		//IFocuser
		Focuser IFocuser.Focuser
		{
			get { return _Focuser; }
		}
		public Focuser Focuser
		{
			get { return _Focuser; }
		}
		
		//events
		protected void TriggerSelectedChanged(RadioButton aNewRadioButton, RadioButton aOldRadioButton)
		{
			if (_SelectedDelegate != null)
			{
				_SelectedDelegate(aNewRadioButton, aOldRadioButton);
			}
		}
		public event RadioButtonSelectedChangedDelegate SelectedChanged
		{
			add { _SelectedDelegate = (RadioButtonSelectedChangedDelegate)Delegator.Add(_SelectedDelegate, value); }
			remove { _SelectedDelegate = (RadioButtonSelectedChangedDelegate)Delegator.Remove(_SelectedDelegate, value); }
		}
	}
}
