using System;

namespace quavono
{
	/// <summary>
	/// Controls activities involved with the Quavono control system.
	/// </summary>
	public class ControlSystem
	{
		#region Fields

		private Form _Form;
		private FormOverlayHub _Hub;
		private ControlOverlay _ControlOverlay;
		private DragOverlay _DragOverlay;
		private PopupOverlay _PopupOverlay;
		private PaintDeck _PaintDeck;
		private bool _Moving;
		private bool _Resizing;

		/// <summary>
		/// Used to temporarily stop paint blasts when setting ControlOverlay.
		/// </summary>
		private bool _SettingControlOverlay;

		/// <summary>
		/// Used to control the Cursor.
		/// </summary>
		private HotControlSelector _HotControlSelector;
		private HotControlSelector _DefaultSelector;

		/// <summary>
		/// Used to test when the Form is painted the first time.
		/// </summary>
		private bool _FormPainted;

		/// <summary>
		/// Handles menu display and interaction if the Form has a main Menu.
		/// </summary>
		private MenuModel _MenuModel;
		private MenubarController _MenubarController;
		private MenuModelChangedDelegate _MenuModelChangedDelegate;

		/// <summary>
		/// Used to get the ClientRectangle before performing operations such as initializing the ControlOverlay.
		/// </summary>
		private IGetClientRectangle _IGetClientRectangle;

		#endregion

		#region Constructors

		/// <summary>
		/// The hub must exist before the PaintDeck, which is built around it. The PaintDeck must
		/// exist before CreateHotControlSelector, which reads the HotControlPaintPlanner from it.
		/// Overlays come last.
		/// </summary>
		public ControlSystem()
		{
			_FormPainted = false;
			_Hub = new FormOverlayHub();
			this.CreatePaintDeck( typeof(PaintDeck), _Hub );
			this.CreateHotControlSelector();
			this.CreateOverlays();
		}

		/// <summary>
		/// aPaintDeckType must derive from PaintDeck and have a public constructor that takes a
		/// single FormOverlayHub. Otherwise creating the deck throws.
		/// </summary>
		public ControlSystem( Type aPaintDeckType )
		{
			_FormPainted = false;
			_Hub = new FormOverlayHub();
			this.CreatePaintDeck( aPaintDeckType, _Hub );
			this.CreateHotControlSelector();
			this.CreateOverlays();
		}

		~ControlSystem()
		{
			GarbageCollectorLog.Collected( this );
		}

		#endregion

		#region Methods

		/// <summary>
		/// Create the Controller that controls the Cursor and the HotControlPaintPlanner that paints current cursor.
		/// </summary>
		private void CreateHotControlSelector()
		{
			_HotControlSelector = new HotControlSelector();
			// AssignSelector falls back to this first selector whenever the Control under the
			// cursor supplies none.
			_DefaultSelector = _HotControlSelector;

			// assign controller to PaintPlanner
			_HotControlSelector.HotControlPaintPlanner = (HotControlPaintPlanner) _PaintDeck.MainPaintPlanner.PaintPlanners[ typeof(HotControlPaintPlanner) ];
		}

		/// <summary>
		/// Create the PaintDeck.
		/// </summary>
		/// <param name="aPaintDeckType"></param>
		/// <param name="aFormOverlayHub"></param>
		private void CreatePaintDeck( Type aPaintDeckType, FormOverlayHub aFormOverlayHub )
		{
			// The hub is passed as the only constructor argument. A type that does not derive from
			// PaintDeck makes this cast throw InvalidCastException.
			_PaintDeck = (PaintDeck) Activator.CreateInstance( aPaintDeckType, new object[]{ aFormOverlayHub } );
		}

		/// <summary>
		/// Create the default overlays. This method is called in the ControlSystem constructor.
		/// </summary>
		public void CreateOverlays()
		{
			// add ControlOverlay
			_ControlOverlay = new ControlOverlay();
			// SetControlOverlay inserts its replacement at index 0, so the ControlOverlay is added
			// first here to keep that position. Calling CreateOverlays again adds a further set of
			// overlays to the hub without removing the earlier ones.
			_Hub.Add( _ControlOverlay );

			// add DragOverlay (used to hold the dragged Control)
			_DragOverlay = new DragOverlay();
			_Hub.Add( _DragOverlay );

			// add PopupOverlay (used for Tooltips)
			_PopupOverlay = new PopupOverlay();
			_Hub.Add( _PopupOverlay );
		}

		/// <summary>
		/// Based on the Control that contains the cursor, this method sets the selector that manages the cursor.
		/// </summary>
		/// <param name="aControl"></param>
		private void AssignSelector( Control aControl )
		{
			// assign selector based on control
			HotControlSelector selector = null;
			// A null Control, or a Control with no selector of its own, gets the default selector.
			if ( aControl != null )
			{
				selector = aControl.HotControlSelector;
			}
			if ( selector == null )
			{
				selector = _DefaultSelector;
			}
			// if the selector has changed then hand off to the new selector
			if ( ( _HotControlSelector != null ) && ( selector != _HotControlSelector ) )
			{
				// The outgoing selector hands off before the field is replaced, so it can pass its
				// state on to the incoming one.
				_HotControlSelector.HandOff( selector );
			}
			_HotControlSelector = selector;
		}

		/// <summary>
		/// Replace the ControlOverlay that displays the Controls.
		/// </summary>
		/// <param name="aControlOverlay"></param>
		public void SetControlOverlay( ControlOverlay aControlOverlay )
		{
			if ( aControlOverlay == null )
			{
				throw new Exception( this.GetType().FullName + ".SetControlOverlay(): ControlOverlay cannot be set to null." );
			}
			// Both checks run before the guard flag is raised. While the flag is set, the mouse,
			// paint, resize and cursor entry points return without doing anything.
			if ( _Form == null )
			{
				throw new Exception( this.GetType().FullName + ".SetControlOverlay(): ControlSystem must be assigned to form before ControlOverlay can be assigned." );
			}

			// Flag to control blasts as the ControlOverlay is set.
			_SettingControlOverlay = true;

			// remove the old ControlOverlay
			if ( _ControlOverlay != null )
			{
				_Hub.Remove( _ControlOverlay );
			}

			// add the new ControlOverlay
			_ControlOverlay = aControlOverlay;
			// Inserting after the removal keeps the ControlOverlay at the front of the hub, where
			// the original was.
			_Hub.Insert( 0, _ControlOverlay );

			// Initialize (GridBag) OR Assign the size to the ControlOverlay.
			if ( _ControlOverlay is GridBag )
			{
				( (GridBag) _ControlOverlay ).Initialize( _IGetClientRectangle );
			}
			else
			{
				// A GridBag sizes itself from the client rectangle source that the Form setter
				// assigns. Any other overlay simply takes the form's current client size.
				_ControlOverlay.Bounds.Size = _Form.ClientBounds.Size;
			}

			// Add new Menubar (if any).
			if ( _MenubarController != null )
			{
				// The menubar is moved onto the new overlay; otherwise it would stay parented to
				// the overlay just removed.
				_MenubarController.Menubar.Parent = _ControlOverlay;
			}

			// Turn blasing flag OFF.
			_SettingControlOverlay = false;

			// refresh the form
			if ( _Form != null ) _PaintDeck.FormBlaster.Refresh( this );
		}

		/// <summary>
		/// If the Form is not active, then deactivate the cursor. 
		/// </summary>
		public void Deactivate()
		{
			// cancel any active focus marker
			if ( _MenubarController != null )
			{
				_MenubarController.FormDeactivated();
			}

			// Cancel any controls displaying HotControls.
			_HotControlSelector.FormDeactivated();

			// cancel all overlay processes
			_Hub.FormDeactivated();
		}

		/// <summary>
		/// Process the MouseDown event.
		/// </summary>
		public void MouseDown()
		{
			if ( !_SettingControlOverlay )
			{
				// mouse down
				_Hub.MouseDown();
			}
		}

		/// <summary>
		/// Process the current MouseLeave event.
		/// </summary>
		public void MouseLeave()
		{
			if ( !_SettingControlOverlay )
			{
				// cancel HotControl.
				_HotControlSelector.MouseLeave();
			}
		}

		/// <summary>
		/// Set the current mouse over Control and select the Cursor at that Location.
		/// </summary>
		public void MouseMove()
		{
			// Hit-testing runs first, because the control it returns decides which selector
			// handles the move.
			if ( !_SettingControlOverlay )
			{
				// mousemove
				Control control = _Hub.MouseMove();

				// set cursor based on control
				this.AssignSelector( control );

				// update resources
				_HotControlSelector.MouseMove( control );
			}
		}

		/// <summary>
		/// Process the MouseUp event.
		/// </summary>
		public void MouseUp()
		{
			if ( !_SettingControlOverlay )
			{
				// mouseup
				_Hub.MouseUp();

				// cycle through mousemove process after dragging
				Control control = _Hub.MouseMove();
				// The pointer may now be over a different control than the one that received
				// MouseUp, for example after a drag ends. Re-running the move step updates the
				// selector and the hot control without waiting for the next mouse move.
				this.AssignSelector( control );
				_HotControlSelector.MouseMove( control );
			}
		}

		/// <summary>
		/// Paint the Form.
		/// </summary>
		public void Paint()
		{
			if ( !_SettingControlOverlay )
			{
				// Only the first paint does a full Refresh. _FormPainted is never cleared again,
				// so every later paint takes the Blast path.
				if ( _FormPainted )
				{
					// blast
					MainPaintPlanner.PaintPlanEventFactory.FormBlast();
					this.PaintDeck.FormBlaster.Blast( this );
				}
				else
				{
					// refresh
					MainPaintPlanner.PaintPlanEventFactory.FormRefresh();

					// remove refresh flag
					_FormPainted = true;

					// refresh the form
					this.PaintDeck.FormBlaster.Refresh( this );
				}
			}
		}

		/// <summary>
		/// Start the ResizeCycle.
		/// </summary>
		public void StartResize()
		{
			if ( !_SettingControlOverlay )
			{
				_Resizing = true;
				_Hub.ResizeCycle.Start();
			}
		}

		/// <summary>
		/// Resize the Controls by the given deltas.
		/// </summary>
		/// <param name="aWidthDelta"></param>
		/// <param name="aHeightDelta"></param>
		public void Resize( int aWidthDelta, int aHeightDelta )
		{
			// The hub resize is bracketed by BeforeFormResize and AfterFormResize so the paint
			// planner sees the whole resize as one step. Width and height are passed as deltas,
			// not as new sizes.
			if ( !_SettingControlOverlay )
			{
				// prepare the painting before the resize
				this.PaintDeck.MainPaintPlanner.BeforeFormResize();

				// run the resize sequence
				_Hub.ResizeCycle.Resize( aWidthDelta, aHeightDelta );

				// complete the painting after the resize
				this.PaintDeck.MainPaintPlanner.AfterFormResize();
			}
		}

		/// <summary>
		/// Complete the ResizeCycle.
		/// </summary>
		public void EndResize()
		{
			if ( !_SettingControlOverlay )
			{
				// end the resize cycle
				_Hub.ResizeCycle.End();
				_Resizing = false;
			}
		}

		/// <summary>
		/// Process the MouseDown event in the nonclient area.
		/// </summary>
		public void NCMouseDown()
		{
			if ( !_SettingControlOverlay )
			{
				// notify the menubar
				if ( _MenubarController != null )
				{
					_MenubarController.FormNCMouseDown();
				}

				// mouse down
				_Hub.NCMouseDown();
			}
		}

		/// <summary>
		/// Returns or sets true while a move is in progress.
		/// </summary>
		public bool Moving
		{
			get
			{
				return _Moving;
			}
			set
			{
				_Moving = value;
			}
		}

		/// <summary>
		/// Set the size of the ControlOverlay and the peer overlays.
		/// </summary>
		/// <param name="aSize"></param>
		public void ResyncSize( System.Drawing.Size aSize )
		{
			// Unlike the input handlers, this is not suppressed while a ControlOverlay is being
			// set.
			_Hub.ResyncSize( aSize );
		}

		/// <summary>
		/// Set the Cursor.
		/// </summary>
		public void SetCursor()
		{
			if ( !_SettingControlOverlay )
			{
				_Hub.SetCursor();
			}
		}

		/// <summary>
		/// This ControlSystem and all Controls are notified of changes to System colors.
		/// </summary>
		public void SystemColorsChanged()
		{
			TackleBox.Colors.SystemColorsChange();
			_Hub.SystemColorsChanged();
		}

		/// <summary>
		/// The event handler that is wired up when a MenuModelChanged event is set.
		/// </summary>
		/// <param name="aForm"></param>
		/// <param name="aNewMenuModel"></param>
		/// <param name="aOldMenuModel"></param>
		private void TriggerMenuModelChanged( ApplicationForm aForm, MenuModel aNewMenuModel, MenuModel aOldMenuModel )
		{
			// With no subscribers the delegate is null, so the call is skipped.
			if ( _MenuModelChangedDelegate != null ) _MenuModelChangedDelegate( aForm, aNewMenuModel, aOldMenuModel );
		}

		#endregion

		#region Properties

		/// <summary>
		/// Returns the owner Form of the ControlSystem.
		/// </summary>
		public Form Form
		{
			get
			{
				return _Form;
			}
			// The old form is fully detached first: hot control cleared, tooltips removed, client
			// rectangle source dropped and the menubar unhooked. Only then is the new form
			// attached.
			set
			{
				// detach old form
				if ( _Form != null )
				{
					// remove control state
					_HotControlSelector.HotControl = null;
					
					// remove all tooltips
					_PopupOverlay.Clear();

					// remove reference to form and control pool
					_IGetClientRectangle = null;

					if ( _MenubarController != null )
					{
						// detach menubar controller from form
						_MenubarController.Form = null;
					}
				}

				// set the form
				_Form = value;

				// WindowsForm must implement IGetClientRectangle or this cast throws. The overlay
				// is sized before the hub and PaintDeck receive the form.
				if ( _Form != null )
				{
					// workaround method because Form.ClientRectangle is not available yet
					_IGetClientRectangle = (IGetClientRectangle) _Form.WindowsForm;

					// set the initial size of the ControlOverlay
					this.ResyncSize( _IGetClientRectangle.ClientRectangle.Size );
					
					if ( _MenubarController != null )
					{
						// assign menubar controller to new form
						_MenubarController.Form = _Form;
					}
				}

				// pass form ref to hub and paint deck
				_Hub.Form = _Form;
				// The hub and PaintDeck receive null too when the form is detached, so they let go
				// of it as well.
				_PaintDeck.Form = _Form;

				// refresh form
				if ( _Form != null ) _PaintDeck.FormBlaster.Refresh( this );
			}
		}

		/// <summary>
		/// Returns true if a resize cycle is in progress.
		/// </summary>
		public bool Resizing
		{
			get
			{
				return _Resizing;
			}
		}

		/// <summary>
		/// Returns the Overlay system's Hub.
		/// </summary>
		public FormOverlayHub Hub
		{
			get
			{
				return _Hub;
			}
		}

		/// <summary>
		/// Returns the HotControlSelector for the active Control.
		/// </summary>
		public HotControlSelector HotControlSelector
		{
			get
			{
				return _HotControlSelector;
			}
			// Assigning here skips the HandOff that AssignSelector performs.
			set
			{
				_HotControlSelector = value;
			}
		}

		/// <summary>
		/// Returns the PaintDeck that paints all layers.
		/// </summary>
		public PaintDeck PaintDeck
		{
			get
			{
				return _PaintDeck;
			}
		}

		/// <summary>
		/// Returns the ControlOverlay.
		/// </summary>
		public ControlOverlay ControlOverlay
		{
			get
			{
				return _ControlOverlay;
			}
		}

		/// <summary>
		/// Returns the Overlay that holds the current dragged Control.
		/// </summary>
		public DragOverlay DragOverlay
		{
			get
			{
				return _DragOverlay;
			}
		}

		/// <summary>
		/// Returns the PopupOverlay used for any tooltips.
		/// </summary>
		public PopupOverlay PopupOverlay
		{
			get
			{
				return _PopupOverlay;
			}
		}

		/// <summary>
		/// Returns the MenuModel that defines a complete set of application Menus.
		/// </summary>
		public MenuModel MenuModel
		{
			get
			{
				return _MenuModel;
			}
			set
			{
				MenuModel oldMenuModel = _MenuModel;
				// Replacing a model always drops the old controller and turns the FocusRing back
				// on.
				if ( _MenubarController != null )
				{
					_MenubarController.Form = null;
					_MenubarController = null;
					_Hub.FocusRing.Active = true;
				}
				_MenuModel = value;
				if ( _MenuModel != null )
				{
					_MenubarController = new MenubarController( _MenuModel );
					_MenubarController.Form = _Form;
					// While a menubar exists the FocusRing is inactive, so the menubar and the
					// ring never drive focus at the same time.
					_Hub.FocusRing.Active = false;
				}
				// The event fires on every set, even when the model is unchanged or null. A
				// non-null Form that is not an ApplicationForm makes this cast throw.
				this.TriggerMenuModelChanged( (ApplicationForm) _Form, _MenuModel, oldMenuModel );
			}
		}

		/// <summary>
		/// Returns the MenubarController (if any) that controls the display of the menubar.
		/// </summary>
		public MenubarController MenubarController
		{
			get
			{
				return _MenubarController;
			}
		}

		/// <summary>
		/// Returns or sets the IGetClientRectangle interface used to workaround lack of ClientRectangle before application constructor runs.
		/// </summary>
		public IGetClientRectangle IGetClientRectangle
		{
			get
			{
				return _IGetClientRectangle;
			}
			set
			{
				_IGetClientRectangle = value;
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Called when the MenuModel changes.
		/// </summary>
		public event MenuModelChangedDelegate MenuModelChanged
		{
			add
			{
				_MenuModelChangedDelegate = (MenuModelChangedDelegate) Delegator.Add( _MenuModelChangedDelegate, value );
			}
			remove
			{
				_MenuModelChangedDelegate = (MenuModelChangedDelegate) Delegator.Remove( _MenuModelChangedDelegate, value );
			}
		}

		#endregion

	}
}
