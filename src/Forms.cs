/*
 * Decides which system button on a form is the default, routes Enter, Esc and Space to the default
 * or cancel button, and passes system colour changes down a control tree. SystemButtonDefaultRing
 * joins a form through its Form property. From then on, the form's control pool feeds each added
 * or removed SystemButton into Add and Remove. The buttons are held both in a
 * SystemButtonCollection and in a Ringer whose Current entry is the default, and each button's
 * Default flag is kept in step with that entry.
 */
using System;
using System.Collections;

namespace quavono
{
	/// <summary>
	/// Typed list of system buttons that refuses null and duplicates on Add, and raises an
	/// exception when asked to remove null or a button it does not hold.
	/// </summary>
	public class SystemButtonCollection : CollectionBase
	{
		#region Public Methods
		public void Add(SystemButton aSystemButton)
		{
			if (aSystemButton == null)
			{
				throw new Exception(GetType().FullName + 
					string.Format(".Add(): Cannot add null."));
			}
			
			if (InnerList.Contains(aSystemButton))
			{
				throw new Exception(GetType().FullName + 
					string.Format(".Add(): {0} {1} already in collection.", 
					aSystemButton.GetType().Name, aSystemButton.Text));
			}

			InnerList.Add(aSystemButton);
		}
	
		public void Remove(SystemButton aSystemButton)
		{
			if (aSystemButton == null)
			{
				throw new Exception(GetType().FullName + 
					string.Format(".Remove(): Cannot remove null."));
			}
			
			if (!InnerList.Contains(aSystemButton))
			{
				throw new Exception(GetType().FullName + 
					string.Format(".Remove(): {0} {1} not in collection.", 
					aSystemButton.GetType().Name, aSystemButton.Text));
			}

			InnerList.Remove(aSystemButton);
		}
		#endregion

		#region Indexers
		public SystemButton this[int aIndex]
		{
			get {return (SystemButton)InnerList[aIndex];}
		}
		#endregion
	}

	public class SystemButtonDefaultRing
	{
		#region Private Fields
			private ControlPool _ControlPool;
			private FocusRing _FocusRing;
			private Keyboard _Keyboard;
			private SystemButton _CancelButton;
			private SystemButtonCollection _SystemButtons;
			/// <summary>
			/// Set while this class changes a button's Default flag itself, so the resulting
			/// DefaultChanged callback does not run UpdateRing a second time.
			/// </summary>
			private bool _UpdatingRing;
			/// <summary>
			/// Holds the same buttons as _SystemButtons; its Current entry is what the Default
			/// property returns.
			/// </summary>
			private Ringer _Ringer;
			private Form _Form;
		#endregion

		#region Construction
		public SystemButtonDefaultRing()
		{
			_SystemButtons = new SystemButtonCollection();
			_Ringer = new Ringer(_SystemButtons);
		}
		#endregion

		#region Control Pool
		private void ControlPoolAddedHandler(Control aControl)
		{
			if (aControl is SystemButton)
			{
				Add((SystemButton)aControl);
			}
		}	

		private void ControlPoolRemovedHandler(Control aControl)
		{
			if (aControl is SystemButton)
			{
				Remove((SystemButton)aControl);
			}
		}	
		#endregion

		#region Keyboard
		/// <summary>
		/// Enter clicks the default button through its click cycle whatever control has focus.
		/// </summary>
		private void EnterKeyDownHandler(quavono.Key aKey)
		{
			if (Default != null)
			{
				((IClicker)Default).Clicker.Cycle.TriggerClick();
			}
		}

		private void EscKeyDownHandler(quavono.Key aKey)
		{
			if (_CancelButton != null)
			{
				((IClicker)_CancelButton).Clicker.Cycle.TriggerClick();
			}
		}

		/// <summary>
		/// Unlike Enter, Space clicks the default only while that button holds focus; with no
		/// default nothing happens.
		/// </summary>
		private void SpaceKeyDownHandler(quavono.Key aKey)
		{
			if (Default != null)
			{
				if (Default.Focuser.Focused)
				{
					((IClicker)Default).Clicker.Cycle.TriggerClick();
				}
			}
		}

		private void SystemButtonDefaultChangedHandler(SystemButton aSystemButton)
		{
			UpdateRing(aSystemButton);
		}
		#endregion

		#region System Button
		private void SystemButtonEnabledChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
		{
			SystemButton lSystemButton = (SystemButton)aControl;
			// A disabled or hidden button cannot stay default; once its flag is cleared,
			// DefaultChanged lets UpdateRing move the ring on to another button.
			if (!lSystemButton.Enabled && lSystemButton.Default)
			{
				lSystemButton.Default = false;
			}
		}

		private void SystemButtonVisibleChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
		{
			SystemButton lSystemButton = (SystemButton)aControl;
			if (!lSystemButton.Visible && lSystemButton.Default)
			{
				lSystemButton.Default = false;
			}
		}
		#endregion

		#region Methods (private)
		private void Attach()
		{
			_FocusRing = _Form.FocusRing;
			_Keyboard = _Form.Keyboard;

			_ControlPool = _Form.ControlPool;
			_ControlPool.Added += new ControlPoolAddedDelegate(ControlPoolAddedHandler);
			_ControlPool.Removed += new ControlPoolRemovedDelegate(ControlPoolRemovedHandler);

			// Enter and Esc take a single base handler by assignment, replacing any earlier one,
			// while Space gets an added handler alongside others.
			_Keyboard.CommandKeys.Enter.KeyDownBase = new KeyDownDelegate(EnterKeyDownHandler);
			_Keyboard.CommandKeys.Esc.KeyDownBase = new KeyDownDelegate(EscKeyDownHandler);
			_Keyboard.Space.KeyDown += new KeyDownDelegate(SpaceKeyDownHandler);
		}

		private void Detach()
		{
			_Keyboard.CommandKeys.Enter.KeyDownBase = null;
			_Keyboard.CommandKeys.Esc.KeyDownBase = null;
			_Keyboard.Space.KeyDown -= new KeyDownDelegate(SpaceKeyDownHandler);

			_ControlPool.Added -= new ControlPoolAddedDelegate(ControlPoolAddedHandler);
			_ControlPool.Removed -= new ControlPoolRemovedDelegate(ControlPoolRemovedHandler);
			_ControlPool = null;

			_FocusRing = null;
			_Keyboard = null;
		}
	
		/// <summary>
		/// If another button claimed default, the old one is cleared and the ring points at the
		/// claimer; if the button dropped its flag, the ring advances and the next entry becomes
		/// default. Example: with A default, setting B true makes B current, and since B is already
		/// set nothing more happens.
		/// </summary>
		private void UpdateRing(SystemButton aDefault)
		{
			if (!_UpdatingRing)
			{
				// Setting flags below raises DefaultChanged again; the guard makes those nested
				// calls return at once.
				_UpdatingRing = true;
				if (aDefault != Default)
				{
					Default.Default = false;
					_Ringer.Current = aDefault;
				}
				if (!aDefault.Default)
				{
					_Ringer.Next();
					Default.Default = true;
				}
				_UpdatingRing = false;
			}
		}
		#endregion

		#region Properties
		public SystemButton Default
		{
			get {return (SystemButton)_Ringer.Current;}
			set 
			{
				if (value == null)
				{
					throw new Exception(GetType().FullName + ".set_Default(): value is null.");
				}

				// The old default is cleared under the guard so the ring is not rerouted. The new
				// flag is then set unguarded, and UpdateRing finds that button already current and
				// set, so it changes nothing.
				SystemButton lOldDefault = Default;
				if (lOldDefault != null && lOldDefault != value)
				{
					_UpdatingRing = true;
					lOldDefault.Default = false;
					_UpdatingRing = false;
				}

				_Ringer.Current = value;
				Default.Default = true;
			}
		}
		
		public Form Form
		{
			get {return _Form;}
			set 
			{
				// Switching forms unhooks the old keyboard and control pool before hooking the new
				// ones; a null form only detaches.
				if (_Form != null)
				{
					Detach();
				}

				_Form = value;

				if (_Form != null)
				{
					Attach();
				}
			}	
		}
		#endregion

		#region Public Methods
		public void Add(SystemButton aSystemButton)
		{
			if (aSystemButton == null)
			{
				throw new Exception(GetType().FullName + 
					".Add(): Cannot add a null SystemButton");
			}

			_SystemButtons.Add(aSystemButton);
			_Ringer.Add(aSystemButton);
			// Cleared before the handlers are attached, so this reset cannot start UpdateRing.
			aSystemButton.Default = false;
			aSystemButton.DefaultChanged += new SystemButtonDefaultChangedDelegate(SystemButtonDefaultChangedHandler);
			aSystemButton.EnabledChanged += new ControlEnabledChangedDelegate(SystemButtonEnabledChangedHandler);
			aSystemButton.VisibleChanged += new ControlVisibleChangedDelegate(SystemButtonVisibleChangedHandler);
			// The first button added becomes default, through the ring's current entry.
			if (_SystemButtons.Count == 1)
			{
				Default.Default = true;
			}

			// Only one CancelButton is kept for Esc; adding a second raises an exception.
			if (aSystemButton is CancelButton)
			{
				if (_CancelButton != null)
				{
					throw new Exception(GetType().FullName + 
						string.Format(".Add(): CancelButton already added.", 
						aSystemButton.GetType().Name, aSystemButton.Text));
				}
				_CancelButton = aSystemButton;
			}
		}
	
		public void Remove(SystemButton aSystemButton)
		{
			if (aSystemButton == null)
			{
				throw new Exception(GetType().FullName + 
					".Remove(): Cannot remove a null SystemButton");
			}

			// Removing the default hands the role on before the button leaves the ring, so Next
			// can still step from it; both flag changes run under the guard so UpdateRing does not
			// also react.
			if (aSystemButton == Default)
			{
				_UpdatingRing = true;
				aSystemButton.Default = false;
				_UpdatingRing = false;

				// ring has should have changed.
				_Ringer.Next();

				if (Default != null)
				{
					// take the current default
					_UpdatingRing = true;
					Default.Default = true;
					_UpdatingRing = false;
				}
			}

			if (aSystemButton == _CancelButton)
			{
				_CancelButton = null;
			}

			_SystemButtons.Remove(aSystemButton);
			_Ringer.Remove(aSystemButton);

			aSystemButton.DefaultChanged -= new SystemButtonDefaultChangedDelegate(SystemButtonDefaultChangedHandler);
			aSystemButton.EnabledChanged -= new ControlEnabledChangedDelegate(SystemButtonEnabledChangedHandler);
			aSystemButton.VisibleChanged -= new ControlVisibleChangedDelegate(SystemButtonVisibleChangedHandler);
		}
		#endregion
	}

	/// <summary>
	/// Passes a system colour change to every control, overlays and their children included.
	/// </summary>
	public class SystemColorsChangedTunnel
	{
		ControlCollection _Controls;

		public SystemColorsChangedTunnel(ControlCollection aControls)
		{
			_Controls = aControls;
		}

		#region Events
		void SystemColorsChanged(Control aControl)
		{
			if (aControl is IChildren)
			{
				ControlCollection lControls = ((IChildren)aControl).Children.Controls;
				SystemColorsChanged(lControls);
			}

			aControl.SystemColorsChanged();
		}

		void SystemColorsChanged(ControlCollection aControls)
		{
			// Walks from the last index to the first; each control's children are notified before
			// the control itself, so the tree is handled from the leaves up.
			for (int i = aControls.Count - 1; i > -1; i--)
			{
				Control lControl = aControls[i];
				SystemColorsChanged(lControl);
			}
		}
		#endregion

		public void SystemColorsChanged()
		{
			SystemColorsChanged(_Controls);
		}
	}
}
