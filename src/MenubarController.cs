/*
 * Builds one menu button and one MenuController per menu of the model, and keeps the bar, the
 * sensors, the trigger ring and the navigator in step as menus are added, inserted or removed.
 * Keyboard navigation of the bar is a mode. ActivateNavigationFocus turns it on by hooking the key
 * sensor, the accelerator pool and the navigator to the form, and DeactivateNavigationFocus turns
 * it off again. _DisplayedMenuController follows whichever menu is open, and each layout change
 * hides that menu, repositions the buttons and shows it again. Setting Form attaches the Alt key
 * trigger, the shortcut keys and the sensors to that form's keyboard and overlay.
 */
using System;


namespace quavono
{
	public class MenubarController
	{
		private MenuModel _Model;
		private Form _Form;
		private Menubar _Menubar;
		private MenuControllerCollection _MenuControllers;
		private MenuItemShortcutKeyTriggerPool _ShortcutKeyTriggerPool;
		private AcceleratorTriggerPool _AcceleratorTriggerPool;
		private MenuButtonTriggerRing _TriggerRing;
		private MenuAltKeyTrigger _AltKeyTrigger;
		private MenuTextSensor _TextSensor;
		private MenuVisibleSensor _VisibleSensor;
		private MenubarNavigator _MenuNavigator;
		private MenubarKeySensor _KeySensor;
		/// <summary>
		/// Controller whose menu is open, or null when none is. Set by
		/// MenuControllerBeforeShowHandler and cleared by MenuControllerAfterHideHandler.
		/// </summary>
		private MenuController _DisplayedMenuController;
		/// <summary>
		/// True while the bar handles arrow, Enter and Esc keys itself; the activate and deactivate
		/// methods check it so hooks are never added or removed twice.
		/// </summary>
		private bool _HasNavigationFocus;

		public MenubarController( MenuModel aMenuModel )
		{
			_Model = aMenuModel;
			_Model.Menus.Added += new MenuAddedDelegate( MenusAddedHandler );
			_Model.Menus.Inserted += new MenuInsertedDelegate( MenusInsertedHandler );
			_Model.Menus.BeforeRemoved += new MenuBeforeRemovedDelegate( MenusBeforeRemovedHandler );
			_Model.Menus.AfterRemoved += new MenuAfterRemovedDelegate( MenusAfterRemovedHandler );
		
			// The ring must exist before the AddMenuController calls below, because each call adds
			// its controller's trigger to it.
			_TriggerRing = new MenuButtonTriggerRing();
			
			_Menubar = new Menubar( _Model.Menus );
			_HasNavigationFocus = false;
			
			_MenuControllers = new MenuControllerCollection();

			// The model must also implement IAcceleratorPool and IMenuItemShortcutKeyPool;
			// otherwise these casts throw InvalidCastException.
			_AcceleratorTriggerPool = new AcceleratorTriggerPool( ( (IAcceleratorPool) _Model ).AcceleratorPool );
			_AcceleratorTriggerPool.Accelerate += new AccelerateDelegate( AcceleratorTriggerPoolAccelerateHandler );
			
			_ShortcutKeyTriggerPool = new MenuItemShortcutKeyTriggerPool( ( (IMenuItemShortcutKeyPool) _Model ).ShortcutKeyPool );
			_ShortcutKeyTriggerPool.Activated += new MenuItemShortcutKeyTriggerActivatedDelegate( ShortcutKeyTriggerPoolActivatedHandler );
			
			// Wires the menus already in the model; menus added later arrive through
			// MenusAddedHandler and MenusInsertedHandler.
			foreach( MenuButton lMenuButton in _Menubar.MenuButtons )
			{
				AddMenuController( lMenuButton );
			}

			// Created after the buttons exist so that its constructor can subscribe to each
			// button's HotChanged.
			_MenuNavigator = new MenubarNavigator( _Menubar.MenuButtons );
			
			// The sensor starts unhooked and only hears keys after ActivateNavigationFocus calls
			// On.
			_KeySensor = new MenubarKeySensor();
			_KeySensor.DownArrow += new MenubarKeySensorDelegate( KeySensorDownArrowHandler );
			_KeySensor.UpArrow += new MenubarKeySensorDelegate( KeySensorUpArrowHandler );
			_KeySensor.RightArrow += new MenubarKeySensorDelegate( KeySensorRightArrowHandler );
			_KeySensor.LeftArrow += new MenubarKeySensorDelegate( KeySensorLeftArrowHandler );
			_KeySensor.Enter += new MenubarKeySensorDelegate( KeySensorEnterHandler );
			_KeySensor.Esc += new MenubarKeySensorDelegate( KeySensorEscHandler );
			
			// Both sensors only start watching when the Form setter calls On.
			_TextSensor = new MenuTextSensor( _Model.Menus );
			_TextSensor.Changed += new MenuTextChangedDelegate( TextSensorChangedHandler );

			_VisibleSensor = new MenuVisibleSensor( _Model.Menus );
			_VisibleSensor.Changed += new MenuVisibleChangedDelegate( VisibleSensorChangedHandler );
		}
		
		/// <summary>
		/// Wraps the button in a MenuController, hands it the current form if one is set, routes
		/// the controller's events to this class, and registers its trigger. The trigger is cast to
		/// MenuButtonTrigger, so a controller with any other trigger type throws here.
		/// </summary>
		private void AddMenuController( MenuButton aMenuButton )
		{
			MenuController lMenuController = new MenuController( aMenuButton );
			
			if( _Form != null )
				lMenuController.Form = _Form; 

			lMenuController.Selected += new MenuControllerSelectedDelegate( MenuControllerSelectedHandler );
			lMenuController.BeforeShow += new MenuControllerBeforeShowDelegate( MenuControllerBeforeShowHandler );
			lMenuController.AfterHide += new MenuControllerAfterHideDelegate( MenuControllerAfterHideHandler );
			lMenuController.Next += new MenuControllerNextDelegate( MenuControllerNextHandler );
			lMenuController.Previous += new MenuControllerPreviousDelegate( MenuControllerPreviousHandler );
			lMenuController.Esc += new MenuControllerEscDelegate( MenuControllerEscHandler );
			lMenuController.MenuButton.Click += new ClickDelegate( MenuButtonClickHandler );

			// The ring re-sorts on every Add by each button's left edge, so ring order follows
			// screen position rather than call order.
			_TriggerRing.Add( (MenuButtonTrigger) lMenuController.Trigger );

			_MenuControllers.Add( lMenuController );
		}
		/// <summary>
		/// Same wiring as AddMenuController, except that the controller lands at aIndex in the
		/// list; the ring still orders by position.
		/// </summary>
		private void InsertMenuController( int aIndex, MenuButton aMenuButton )
		{
			MenuController lMenuController = new MenuController( aMenuButton );

			if( _Form != null )
				lMenuController.Form = _Form; 

			lMenuController.Selected += new MenuControllerSelectedDelegate( MenuControllerSelectedHandler );
			lMenuController.BeforeShow += new MenuControllerBeforeShowDelegate( MenuControllerBeforeShowHandler );
			lMenuController.AfterHide += new MenuControllerAfterHideDelegate( MenuControllerAfterHideHandler );
			lMenuController.Next += new MenuControllerNextDelegate( MenuControllerNextHandler );
			lMenuController.Previous += new MenuControllerPreviousDelegate( MenuControllerPreviousHandler );
			lMenuController.Esc += new MenuControllerEscDelegate( MenuControllerEscHandler );
			lMenuController.MenuButton.Click += new ClickDelegate( MenuButtonClickHandler );

			_TriggerRing.Add( (MenuButtonTrigger) lMenuController.Trigger );

			_MenuControllers.Insert( aIndex, lMenuController );
		}
		/// <summary>
		/// Undoes AddMenuController. Each -= builds a delegate for the same method on this
		/// instance, which compares equal to the one added, so the subscription is removed.
		/// </summary>
		private void RemoveMenuController( MenuButton aMenuButton )
		{
			MenuController lMenuController = _MenuControllers[ aMenuButton ];
			lMenuController.Form = null; 

			lMenuController.Selected -= new MenuControllerSelectedDelegate( MenuControllerSelectedHandler );
			lMenuController.BeforeShow -= new MenuControllerBeforeShowDelegate( MenuControllerBeforeShowHandler );
			lMenuController.AfterHide -= new MenuControllerAfterHideDelegate( MenuControllerAfterHideHandler );
			lMenuController.Next -= new MenuControllerNextDelegate( MenuControllerNextHandler );
			lMenuController.Previous -= new MenuControllerPreviousDelegate( MenuControllerPreviousHandler );
			lMenuController.Esc -= new MenuControllerEscDelegate( MenuControllerEscHandler );
			lMenuController.MenuButton.Click -= new ClickDelegate( MenuButtonClickHandler );
			
			_TriggerRing.Remove( (MenuButtonTrigger) lMenuController.Trigger );

			_MenuControllers.Remove( lMenuController );
		}
		
		/// <summary>
		/// Opens a button's menu from the keyboard. If the button is not yet the navigator's
		/// current one, it becomes current and locked hot. Bar navigation then ends, the menu
		/// shows, and the menu's own keyboard selection moves down into it.
		/// </summary>
		private void ShowMenu( MenuButton aMenuButton )
		{
			MenuController lMenuController = _MenuControllers[ aMenuButton ];
			
			if( _MenuNavigator.Current != lMenuController.MenuButton )
			{	
				_MenuNavigator.Current = lMenuController.MenuButton;
				_MenuNavigator.Current.LockedHot = true;
			}
		
			// Dropping navigation focus first unhooks the bar's arrow, Enter and Esc handlers
			// while the menu is open.
			DeactivateNavigationFocus();
			lMenuController.Show();

			lMenuController.KeyNavigateDown();
		}

		private void MenusAddedHandler( Menu aMenu )
		{
			Add( aMenu );
		}
		private void MenusInsertedHandler( int aIndex, Menu aMenu )
		{
			Insert( aIndex, aMenu );
		}
		
		/// <summary>
		/// Clears the hot state while the button still exists; the real removal happens in
		/// MenusAfterRemovedHandler.
		/// </summary>
		private void MenusBeforeRemovedHandler( Menu aMenu )
		{
			MenuButton lMenuButton = (MenuButton) _Menubar.MenuButtons[ aMenu ];
			
			if( lMenuButton.IsHot )
				lMenuButton.IsHot = false;
		}
		private void MenusAfterRemovedHandler( Menu aMenu )
		{
			Remove( aMenu );
		}
		
		/// <summary>
		/// Any open menu is hidden during repositioning because its popup is placed from its
		/// button's bounds when shown.
		/// </summary>
		private void MenuVisibleChanged( Menu aMenu )
		{
			//
			// Save reference to trigger of displayed menu controller. After repositioning, restore
			// the display.
			//
			MenuButtonTrigger	lTriggerToDisplay = null;
			
			if( _DisplayedMenuController != null )
			{
				lTriggerToDisplay = _DisplayedMenuController.Trigger;
				lTriggerToDisplay.Hide();
			}
		
			_Menubar.PositionMenuButtons();
			_Menubar.Refresh();
		
			if( lTriggerToDisplay != null )
			{
				// Reopens unless the open menu is the one that was just hidden. Example: menu B is
				// open and menu A is hidden, so B reopens under its moved button. If B itself is
				// hidden instead, it stays closed.
				if( aMenu.Visible || lTriggerToDisplay.MenuButton.Menu != aMenu )
				{
					lTriggerToDisplay.Show();
				}
			}
		}

		/// <summary>
		/// Unlike a visibility change, a text change never removes the open menu's button, so the
		/// menu always reopens.
		/// </summary>
		private void MenuTextChanged( Menu aMenu )
		{
			//
			// Save reference to trigger of displayed menu controller. After repositioning, restore
			// the display.
			//
			MenuButtonTrigger	lTriggerToDisplay = null;
			
			if( _DisplayedMenuController != null )
			{
				lTriggerToDisplay = _DisplayedMenuController.Trigger;
				lTriggerToDisplay.Hide();
			}
		
			_Menubar.PositionMenuButtons();
			_Menubar.Refresh();
		
			if( lTriggerToDisplay != null )
				lTriggerToDisplay.Show();
		}

		private void VisibleSensorChangedHandler( Menu aMenu, bool aNewValue, bool aOldValue )
		{
			MenuVisibleChanged( aMenu );
		}
		private void TextSensorChangedHandler( Menu aMenu )
		{
			MenuTextChanged( aMenu );
		}

		private void KeySensorDownArrowHandler()
		{
			KeyNavigateDown();
		}
		private void KeySensorUpArrowHandler()
		{
			KeyNavigateUp();
		}
		private void KeySensorRightArrowHandler()
		{
			KeyNavigateRight();
		}
		private void KeySensorLeftArrowHandler()
		{
			KeyNavigateLeft();
		}
		private void KeySensorEnterHandler()
		{
			KeyNavigateEnter();
		}
		private void KeySensorEscHandler()
		{
			KeyNavigateEsc();
		}
		
		/// <summary>
		/// Down and Up both open the current button's menu, and only when it has one. With no
		/// current button, nothing happens.
		/// </summary>
		public void KeyNavigateDown()
		{
			if( _MenuNavigator.Current != null )
			{
				if( _MenuNavigator.Current.Menu.HasMenu )
					ShowMenu( _MenuNavigator.Current );
			}
		}
		public void KeyNavigateUp()
		{
			if( _MenuNavigator.Current != null )
			{
				if( _MenuNavigator.Current.Menu.HasMenu )
					ShowMenu( _MenuNavigator.Current );
			}
		}
		/// <summary>
		/// The navigator throws without a HotControlSelector. These handlers only run while the key
		/// sensor is on, and that sensor is hooked together with the selector in
		/// ActivateNavigationFocus.
		/// </summary>
		private void KeyNavigateRight()
		{
			_MenuNavigator.Next();
		}
		private void KeyNavigateLeft()
		{
			_MenuNavigator.Previous();
		}
		private void KeyNavigateEnter()
		{
			if( _MenuNavigator.Current != null )
			{
				if( _MenuNavigator.Current.Menu.HasMenu )
					ShowMenu( _MenuNavigator.Current );
			}
		}
		private void KeyNavigateEsc()
		{
			DeactivateNavigationFocus();
		}
		
		/// <summary>
		/// Alt acts in priority order. If a menu is open, it closes that menu and stops. Otherwise,
		/// if bar navigation is on, it turns it off. Otherwise it turns navigation on and makes the
		/// first visible, enabled menu's button current and locked hot. If no menu qualifies, it
		/// does nothing.
		/// </summary>
		private void AltKeyTriggerActivatedHandler()
		{
			if( _DisplayedMenuController != null )
			{
				_DisplayedMenuController.Hide();
				_Menubar.Refresh();
				return;
			}
			
			if( _HasNavigationFocus )
			{
				DeactivateNavigationFocus();
				return;
			}
			
			Menu lMenu = FindFirstEligibleMenu();
			
			if( lMenu != null )
			{
				ActivateNavigationFocus();
				_MenuNavigator.Current = (MenuButton) _Menubar.MenuButtons[ lMenu ];
				_MenuNavigator.Current.LockedHot = true;
			}
		}
		
		private void MenuButtonClickHandler( Control aControl )
		{
			DeactivateNavigationFocus();
		}
		
		/// <summary>
		/// The accelerator pool only listens while navigation focus is on. The controller
		/// collection is indexed by accelerator, and the matching menu opens just as it would from
		/// the Down key.
		/// </summary>
		private void AcceleratorTriggerPoolAccelerateHandler( Accelerator aAccelerator )
		{
			if( aAccelerator == null )
				throw new Exception( GetType().FullName + string.Format( ".AcceleratorTriggerPoolAccelerateHandler(): aAccelerator is null." ) );
				
			MenuController lController = (MenuController) _MenuControllers[ aAccelerator ];
			
			ShowMenu( lController.MenuButton );
		}
		
		/// <summary>
		/// Closes any open menu and ends bar navigation before the item is selected.
		/// </summary>
		private void ShortcutKeyTriggerPoolActivatedHandler( MenuItemShortcutKeyTrigger aTrigger )
		{
			if( _DisplayedMenuController != null )
			{
				_DisplayedMenuController.Hide();
			}
			
			DeactivateNavigationFocus();
			
			aTrigger.MenuItem.SelectItem();
		}

		/// <summary>
		/// Requires Form to be set, since it reads _Form.Keyboard and _Form.HotControlSelector.
		/// </summary>
		private void ActivateNavigationFocus()
		{
			if( ! _HasNavigationFocus )
			{
				_HasNavigationFocus = true;
				_KeySensor.On( _Form.Keyboard );
				_AcceleratorTriggerPool.On( _Form.Keyboard );
				_MenuNavigator.On( _Form.HotControlSelector );
				_Menubar.Refresh();
			}
		}
		/// <summary>
		/// The navigator's Off also clears its current button and the form's hot control.
		/// </summary>
		private void DeactivateNavigationFocus()
		{
			if( _HasNavigationFocus )
			{
				_HasNavigationFocus = false;
				_KeySensor.Off();
				_AcceleratorTriggerPool.Off();
				_MenuNavigator.Off();
				_Menubar.Refresh();
			}
		}
		
		/// <summary>
		/// Scans the model in order and returns the first menu that is both visible and enabled, or
		/// null. i only advances on a miss, so the loop ends on a match. Example: menus [hidden,
		/// disabled, visible and enabled] return the third one, with i = 2.
		/// </summary>
		private Menu FindFirstEligibleMenu()
		{
			int	i = 0;
			Menu lEligibleMenu = null;
			
			while( ( i < _Model.Menus.Count ) && ( lEligibleMenu == null ) )
			{
				Menu lMenu = (Menu) _Model.Menus[ i ];
			
				if( lMenu.Visible && lMenu.Enabled )
				{
					lEligibleMenu = lMenu;
				}
				else
				{
					i++;
				}
			}
			
			return lEligibleMenu;
		}
		
		private void MenuControllerSelectedHandler( MenuController aMenuController, MenuItem aMenuItem )
		{
			aMenuController.Hide();
			DeactivateNavigationFocus();
		}
		/// <summary>
		/// The bar is refreshed so it can redraw to match the new open state.
		/// </summary>
		private void MenuControllerBeforeShowHandler( MenuController aMenuController )
		{
			_DisplayedMenuController = aMenuController;
			_Menubar.Refresh();
		}
		private void MenuControllerAfterHideHandler( MenuController aMenuController )
		{
			_DisplayedMenuController = null;
			_Menubar.Refresh();
		}
		/// <summary>
		/// Moves from an open menu to the next trigger in left-to-right order, wrapping from the
		/// rightmost to the leftmost, then opens it and moves its selection down into it.
		/// </summary>
		private void MenuControllerNextHandler( MenuController aMenuController )
		{
			MenuButtonTrigger	lNextTrigger = _TriggerRing.Next( aMenuController.Trigger );
			MenuController		lNextMenuController = (MenuController) _MenuControllers[ lNextTrigger.MenuButton ];
			
			lNextMenuController.Show();
			lNextMenuController.KeyNavigateDown();
		}
		private void MenuControllerPreviousHandler( MenuController aMenuController )
		{
			MenuButtonTrigger	lPreviousTrigger = _TriggerRing.Previous( aMenuController.Trigger );
			MenuController		lPreviousMenuController = (MenuController) _MenuControllers[ lPreviousTrigger.MenuButton ];
			
			lPreviousMenuController.Show();
			lPreviousMenuController.KeyNavigateDown();
		}
		/// <summary>
		/// Esc inside a menu closes it and returns to bar navigation, with that menu's button
		/// current and locked hot.
		/// </summary>
		private void MenuControllerEscHandler( MenuController aMenuController )
		{
			aMenuController.Hide();

			ActivateNavigationFocus();
			_MenuNavigator.Current = aMenuController.MenuButton;
			_MenuNavigator.Current.LockedHot = true;
		}
		
		public void FormDeactivated()
		{
			DeactivateNavigationFocus();
		}
		public void FormNCMouseDown()
		{
			DeactivateNavigationFocus();
		}
		
		/// <summary>
		/// Order matters. The button must exist before the controller wraps it, and before the
		/// navigator hooks its HotChanged.
		/// </summary>
		private void Add( Menu aMenu )
		{
			MenuButton lMenuButton = _Menubar.Add( aMenu );
				
			_TextSensor.Add( aMenu );
			_VisibleSensor.Add( aMenu );
			
			AddMenuController( lMenuButton );

			// The open menu's button was brought to front in BeforeShow; sending the new button
			// back keeps it underneath.
			if( _DisplayedMenuController != null )
				lMenuButton.SendToBack();

			_MenuNavigator.Add( lMenuButton );
			
			_Menubar.Refresh();
		}
		private void Insert( int aIndex, Menu aMenu )
		{
			MenuButton lMenuButton = _Menubar.Insert( aIndex, aMenu );
				
			_TextSensor.Add( aMenu );
			_VisibleSensor.Add( aMenu );
			
			InsertMenuController( aIndex, lMenuButton );

			// Inserting can shift the open button's position, so its popup is hidden and shown
			// again to be placed from the new bounds.
			if( _DisplayedMenuController != null )
			{
				MenuButtonTrigger	lDisplayedTrigger = _DisplayedMenuController.Trigger;
				
				lMenuButton.SendToBack();
			
				lDisplayedTrigger.Hide();
				lDisplayedTrigger.Show();
			}
			
			_MenuNavigator.Add( lMenuButton );
			
			_Menubar.Refresh();
		}
		/// <summary>
		/// The open menu is hidden before removal and only reopened if it did not belong to the
		/// removed menu.
		/// </summary>
		private void Remove( Menu aMenu )
		{
			MenuButtonTrigger	lTriggerToDisplay = null;
			
			if( _DisplayedMenuController != null )
			{
				lTriggerToDisplay = _DisplayedMenuController.Trigger;
				lTriggerToDisplay.Hide();
			}
		
			MenuButton lMenuButton = _Menubar.Remove( aMenu );
				
			_TextSensor.Remove( aMenu );
			_VisibleSensor.Remove( aMenu );

			RemoveMenuController( lMenuButton );

			_MenuNavigator.Remove( lMenuButton );

			if( ( lTriggerToDisplay != null ) && ( lTriggerToDisplay.MenuButton.Menu != aMenu ) )
				lTriggerToDisplay.Show();

			_Menubar.Refresh();
		}

		public Menu DisplayedMenu
		{
			get
			{
				if( _DisplayedMenuController != null )
					return _DisplayedMenuController.MenuButton.Menu;
					
				return null;
			}
		}
		
		public Form Form
		{
			get{ return _Form; }
			
			// Detaches from the old form in the reverse of how it attached, then attaches to the
			// new one. Assigning null only detaches.
			set
			{
				if( _Form != null )
				{
					DeactivateNavigationFocus();
				
					foreach( MenuController lMenuController in _MenuControllers )
					{
						lMenuController.Form = null;
					}
					
					_AltKeyTrigger.Off();
					// A new Alt key trigger is built for each form's keyboard, so the old one is
					// switched off and dropped.
					_AltKeyTrigger = null;

					_ShortcutKeyTriggerPool.Keyboard = null;
					
					_VisibleSensor.Off();
					
					_TextSensor.Off();
					
					_Menubar.Parent = null;
				}
				
				_Form = value;
				
				if( _Form != null )
				{
					foreach( MenuController lMenuController in _MenuControllers )
					{
						lMenuController.Form = _Form; 
					}

					_AltKeyTrigger = new MenuAltKeyTrigger( _Form.Keyboard );
					_AltKeyTrigger.Activated += new MenuAltKeyTriggerActivatedDelegate( AltKeyTriggerActivatedHandler );

					_ShortcutKeyTriggerPool.Keyboard = _Form.Keyboard;

					_VisibleSensor.On();
					
					_TextSensor.On();
					
					// The bar's width is copied from the overlay only at the moment of assignment.
					_Menubar.Bounds.Width = _Form.ControlOverlay.Bounds.Width;
					_Menubar.Parent = _Form.ControlOverlay;
				}
			}
		}
		
		public bool HasNavigationFocus
		{
			get{ return _HasNavigationFocus; }
		}
		
		public Menubar Menubar
		{
			get{ return _Menubar; }
		}
	}
}
