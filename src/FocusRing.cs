using System;

namespace quavono
{
	/// <summary>
	/// Controls the sequence of FocusRing Controls and initiates key events received by the FocusRing.
	/// </summary>
	public class FocusRing
	{
		#region Fields

		private ControlPool _ControlPool;
		private Form _Form;
		private Keyboard _Keyboard;
		private FocusControllerCollection _FocusControllers;
		private FocusController _ActiveController;
		private bool _Active;
		private bool _Enabled;

		/// <summary>
		/// Used to prevent re-entrant ActiveController sets during singleton processes.
		/// </summary>
		private bool _SettingActiveController;

		/// <summary>
		/// Used to move the focus forward and backward with the Arrow keys.
		/// </summary>
		private ArrowKeyNavigator _ArrowKeyNavigator;

		#endregion

		#region Constructor

		/// <summary>
		/// Enabled starts true and Active false. Keyboard and the arrow navigator stay null until
		/// Form is assigned, so Cycle, and setting Active, throw before then.
		/// </summary>
		public FocusRing()
		{
			_FocusControllers = new FocusControllerCollection();
			_Enabled = true;
		}

		#endregion

		#region Methods

		private void TabKeyDownHandler( Key aKey )
		{
			if ( _Enabled )
			{
				// The first Tab does two things: it focuses the remembered controller and then
				// cycles past it. With A, B, C and B remembered, focus ends on C, or on A with
				// Shift held.
				if ( !_Active )
				{
					// the first press makes the ring active and focuses the existing controller
					_Active = true;
					if ( _ActiveController != null )
					{
						_ActiveController.Focused = true;
					}
				}

				// cycle the single active controller
				this.Cycle();
			}
		}

		/// <summary>
		/// Add new controls to the controller collection.
		/// </summary>
		/// <param name="aControl"></param>
		private void ControlPoolAddedHandler( Control aControl )
		{
			if ( aControl is IFocuser )
			{
				FocusController controller = ( (IFocuser) aControl ).Focuser.FocusController;
				controller.Form = aControl.Form;
				controller.Attach( aControl.Form );
				// Hidden or disabled controls are attached to the form but left out of the ring.
				// This handler does not add them back later.
				if ( aControl.Visible && aControl.Enabled )
				{
					this.Add( controller );
				}
			}
		}

		/// <summary>
		/// Remove Controls from the controller collection.
		/// </summary>
		/// <param name="aControl"></param>
		private void ControlPoolRemovedHandler( Control aControl )
		{
			if ( aControl is IFocuser )
			{
				FocusController controller = ( (IFocuser) aControl ).Focuser.FocusController;
				// remove the controller
				if ( _FocusControllers.Contains( controller ) )
				{
					this.Remove( controller );
				}
				// The controller is detached from the form even when it was never in the ring.
				controller.Detach( aControl.Form );
				controller.Form = null;
			}
		}

		/// <summary>
		/// Move the focus forward when the ArrowKeyNavigator signals Next.
		/// </summary>
		private void ArrowKeyNavigatorNextHandler()
		{
			if ( _Enabled )
			{
				if ( _Active )
				{
					// cycle the single active controller
					this.Cycle( FocusRingDirection.Forward );
				}
				else
				{
					// With no remembered controller, an arrow key does nothing while the ring is
					// inactive. Tab, by contrast, would still cycle.
					if ( _ActiveController != null )
					{
						_Active = true;
						_ActiveController.Focused = true;
						if ( _ArrowKeyNavigator.Enabled )
						{
							// cycle the single active controller
							this.Cycle( FocusRingDirection.Forward );
						}
					}
				}
			}
		}

		/// <summary>
		/// Move the focus backward when the ArrowKeyNavigator signals Previous.
		/// </summary>
		private void ArrowKeyNavigatorPreviousHandler()
		{
			if ( _Enabled )
			{
				if ( _Active )
				{
					// cycle the single active controller
					this.Cycle( FocusRingDirection.Backward );
				}
				else
				{
					if ( _ActiveController != null )
					{
						_Active = true;
						_ActiveController.Focused = true;
						if ( _ArrowKeyNavigator.Enabled )
						{
							// cycle the single active controller
							this.Cycle( FocusRingDirection.Backward );
						}
					}
				}
			}
		}

		private int GetNextFocusIndex()
		{
			int i = -1;
			int focusIndex = _FocusControllers.IndexOf( _ActiveController );
			if ( focusIndex != -1 )
			{
				// The index wraps. With three controllers, index 2 goes to 0. An unknown
				// controller starts at 0. An empty ring also yields 0, which Cycle never indexes.
				if ( focusIndex < _FocusControllers.Count - 1 )
				{
					// this is not the last Control in the list
					i = focusIndex + 1;
				}
				else
				{
					// this is the last Control in the list - start again
					i = 0;
				}
			}
			else
			{
				// this is a bogus FocusController - start again as if there is no existing FocusController
				i = 0;
			}
			return i;
		}

		private int GetPreviousFocusIndex()
		{
			int i = -1;
			int focusIndex = _FocusControllers.IndexOf( _ActiveController );
			if ( focusIndex != -1 )
			{
				// With three controllers, index 0 wraps to 2, and an unknown controller starts at
				// 2. An empty ring yields -1, which Cycle guards against.
				i = focusIndex - 1;
				if ( i < 0 )
				{
					i = _FocusControllers.Count - 1;
				}
			}
			else
			{
				i = _FocusControllers.Count - 1;
			}
			return i;
		}

		private void SetActiveController( FocusController aFocusController )
		{
			// A call made while a change is already under way is dropped silently. This covers
			// calls made from Deactivate, Activate or Focused callbacks.
			if ( !_SettingActiveController )
			{
				// turn flag on
				_SettingActiveController = true;

				try
				{
					// Reassigning the current controller, or passing a NullFocusController,
					// changes nothing. Passing null clears the selection.
					if ( ( aFocusController != _ActiveController ) && !( aFocusController is NullFocusController ) )
					{
						if ( _ActiveController != null )
						{
							if ( _ActiveController.Focused )
							{
								_ActiveController.Focused = false;
							}
							// tell the current controller to deactivate itself
							_ActiveController.Deactivate();
						}

						// assign the new access controller
						_ActiveController = aFocusController;
						if ( _ActiveController != null )
						{
							_ActiveController.Activate();
							// A controller is focused only while the ring is both active and
							// enabled; otherwise it is merely activated.
							if ( _Active && _Enabled )
							{
								_ActiveController.Focused = true;
							}
						}
					}
				}
				finally
				{
					// turn off flag
					_SettingActiveController = false;
				}
			}
		}

		/// <summary>
		/// Add a clickable Control to the ClickRing collection.
		/// </summary>
		/// <param name="aFocusController"></param>
		public void Add( FocusController aFocusController )
		{
			if ( !( aFocusController is NullFocusController ) )
			{
				_FocusControllers.Add( aFocusController );
				// If an active ring had nothing to focus, the first controller added becomes the
				// focus.
				if ( ( _Active ) && ( _ActiveController == null ) )
				{
					// assign the active clickable to a clickable after new clickable is added
					this.Cycle();
				}
			}
		}

		/// <summary>
		/// Remove a Control from the ClickRing collection.
		/// </summary>
		/// <param name="aFocusController"></param>
		public void Remove( FocusController aFocusController )
		{
			if ( !( aFocusController is NullFocusController ) )
			{
				_FocusControllers.Remove( aFocusController );
				// check if the removed Control is the active Control
				if ( aFocusController == _ActiveController )
				{
					// manually remove the active focus
					this.SetActiveController( null );
					// The active controller is cleared first, so Cycle starts from the ends of the
					// list: the first controller, or the last with Shift held.
					if ( _Active )
					{
						// if the click ring was active then a new Control needs to be assigned
						this.Cycle();
					}
				}
			}
		}

		/// <summary>
		/// Clears all objects from the ClickRing.
		/// </summary>
		public void Clear()
		{
			// Clearing resets _Active directly without Disconnect, so the arrow navigator keeps
			// its enabled state.
			this.SetActiveController( null );
			foreach ( FocusController fc in _FocusControllers )
			{
				fc.Form = null;
			}
			_FocusControllers.Clear();
			_Active = false;
		}

		/// <summary>
		/// Adjust the focus in response to a key press.
		/// </summary>
		public void Cycle()
		{
			FocusRingDirection focusRingDirection;
			// Holding Shift reverses the direction, as with Shift+Tab.
			if ( !_Keyboard.Shift.IsDown )
			{
				// get the next focus index
				focusRingDirection = FocusRingDirection.Forward;
			}
			else
			{
				// get the previous focus index
				focusRingDirection = FocusRingDirection.Backward;
			}
			this.Cycle( focusRingDirection );
		}

		/// <summary>
		/// An empty ring clears the active controller but leaves Active as it is.
		/// </summary>
		public void Cycle( FocusRingDirection aFocusRingDirection )
		{
			int i;
			switch ( aFocusRingDirection )
			{
				case FocusRingDirection.Forward:
					// get the next focus index
					i = GetNextFocusIndex();
					break;
				case FocusRingDirection.Backward:
					// get the previous focus index
					i = GetPreviousFocusIndex();
					break;
				default:
					throw new Exception( this.GetType().FullName + string.Format( ".Cycle(): Unknown enum value {0} in {1}", aFocusRingDirection, typeof(FocusRingDirection).Name ));
			}

			// set the controller
			if ( _FocusControllers.Count > 0 )
			{
				// assign to the new access controller
				this.SetActiveController( _FocusControllers[ i ] );
			}
			else
			{
				// clear without resetting active state
				this.SetActiveController( null );
			}
		}

		/// <summary>
		/// Returns the index of the FocusController in the FocusController collection.
		/// </summary>
		/// <param name="aFocusController"></param>
		/// <returns></returns>
		public int IndexOf( FocusController aFocusController )
		{
			return _FocusControllers.IndexOf( aFocusController );
		}

		/// <summary>
		/// Move the FocusController to a different numeric order.
		/// </summary>
		/// <param name="aFocusController"></param>
		/// <param name="aFocusOrder"></param>
		public void SetFocusOrder( FocusController aFocusController, int aFocusOrder )
		{
			// perform the move
			_FocusControllers.Move( aFocusController, aFocusOrder );
		}

		/// <summary>
		/// Connect to the ControlPool.
		/// </summary>
		private void Attach()
		{
			// make the foundation
			_ControlPool = _Form.ControlPool;
			// Pool events keep the ring in sync. Controls added to the pool after this point join
			// automatically.
			_ControlPool.Added += new ControlPoolAddedDelegate( ControlPoolAddedHandler );
			_ControlPool.Removed += new ControlPoolRemovedDelegate( ControlPoolRemovedHandler );
			_Keyboard = _Form.Keyboard;

			// add the ArrowKeyNavigator
			_ArrowKeyNavigator = new ArrowKeyNavigator( _Keyboard );
			_ArrowKeyNavigator.Enabled = true;
			_ArrowKeyNavigator.Next += new ArrowKeyNavigatorNextDelegate( ArrowKeyNavigatorNextHandler );
			_ArrowKeyNavigator.Previous += new ArrowKeyNavigatorPreviousDelegate( ArrowKeyNavigatorPreviousHandler );
			_Keyboard.Tab.KeyDown += new KeyDownDelegate( TabKeyDownHandler );

			if ( _ActiveController != null )
			{
				FocusController restoreFocusController = _ActiveController;
				_ActiveController = null;
				this.SetActiveController( restoreFocusController );
			}
		}

		/// <summary>
		/// Disconnect from the ControlPool.
		/// </summary>
		private void Detach()
		{
			// remember last controller
			FocusController saveFocusController = _ActiveController;
			// The remembered controller is deactivated but kept, so the next Attach can restore
			// it.
			if ( _ActiveController != null )
			{
				this.SetActiveController( null );
			}
			_ActiveController = saveFocusController;

			// release the foundation
			_ControlPool.Added -= new ControlPoolAddedDelegate( ControlPoolAddedHandler );
			_ControlPool.Removed -= new ControlPoolRemovedDelegate( ControlPoolRemovedHandler );
			_ControlPool = null;

			// remove the ArrowKeyNavigator
			_FocusControllers.Clear();
			if ( _ArrowKeyNavigator.Enabled ) _ArrowKeyNavigator.Enabled = false;
			_ArrowKeyNavigator = null;
			// Removing a new delegate instance works because delegates compare by target and
			// method.
			_Keyboard.Tab.KeyDown -= new KeyDownDelegate( TabKeyDownHandler );
			_Keyboard = null;
		}

		/// <summary>
		/// Connect to the focus ring - triggered by setting Active to true.
		/// </summary>
		private void Connect()
		{
			// Activation refocuses the remembered controller. If there is none, it cycles, which
			// needs the Keyboard from an attached Form.
			if ( _ActiveController != null )
			{
				_ActiveController.Focused = true;
			}
			else
			{
				this.Cycle();
			}
		}

		/// <summary>
		/// Disconnect from the focus ring - triggered by setting Active to false.
		/// </summary>
		private void Disconnect()
		{
			// The controller is deactivated but still remembered, so reactivating returns focus to
			// it.
			FocusController saveFocusController = _ActiveController;
			this.SetActiveController( null );
			_ActiveController = saveFocusController;
			// Connect does not re-enable this. Arrow navigation stays off until Attach creates a
			// new navigator.
			_ArrowKeyNavigator.Enabled = false;
		}

		/// <summary>
		/// Returns the ArrowKeyNavigator.
		/// </summary>
		public ArrowKeyNavigator ArrowKeyNavigator
		{
			get
			{
				return _ArrowKeyNavigator;
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Returns the FocusController collection.
		/// </summary>
		public FocusControllerCollection Controllers
		{
			get
			{
				return _FocusControllers;
			}
		}

		/// <summary>
		/// Returnd the FocusController for the current Control that gets focus.
		/// </summary>
		public FocusController ActiveController
		{
			get
			{
				return _ActiveController;
			}
			set
			{
				this.SetActiveController( value );
			}
		}

		/// <summary>
		/// Gets or sets whether the ClickRing shows the current active Control.
		/// </summary>
		public bool Active
		{
			get
			{
				return _Active;
			}
			set
			{
				// _Active is set before Connect so the SetActiveController inside it applies
				// focus.
				_Active = value;
				if ( _Active ) this.Connect(); else this.Disconnect();
			}
		}

		/// <summary>
		/// Returns or sets true to enable the FocusRing.
		/// </summary>
		public bool Enabled
		{
			get
			{
				return _Enabled;
			}
			set
			{
				// Disabling only hides the focus indicator and keeps the active controller.
				// Re-enabling does not restore Focused.
				_Enabled = value;
				// turn off focus indicator
				if ( !_Enabled )
				{
					if ( ( _ActiveController != null ) && ( _ActiveController.Focused ) )
					{
						_ActiveController.Focused = false;
					}
				}
			}
		}

		/// <summary>
		/// Returns the Keyboard.
		/// </summary>
		public Keyboard Keyboard
		{
			get
			{
				return _Keyboard;
			}
		}

		/// <summary>
		/// Returns and sets the Form owner.
		/// </summary>
		public Form Form
		{
			get
			{
				return _Form;
			}
			set
			{
				// The old form is detached before the new one is attached, so event subscriptions
				// never double up.
				if ( _Form != null )
				{
					this.Detach();
				}
				_Form = value;
				if ( _Form != null )
				{
					this.Attach();
				}
			}
		}

		#endregion
	}
}
