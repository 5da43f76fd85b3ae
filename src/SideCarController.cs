/*
 * Builds and runs one level of a cascading popup menu that shows a menu item's child items. The
 * constructor creates a popup window and ties it to the owning button through a trigger. It fills
 * a popup menu from the item's children and subscribes to a SideCarManager, which handles the
 * nested sidecars of those children. Keyboard, accelerator and navigator input are switched on
 * when the popup shows and off when it is deparented, and also off while a nested sidecar is open.
 * Selections and navigation past the edges are reported outward through events, and image, text or
 * shortcut changes re-measure the affected button and resize the popup.
 */
namespace quavono
{
  using System;
  using System.Drawing;

	public class SideCarController
	{
    private MenuItem _MenuItem;
    private MenuItemCollection _MenuItems;
    private MenuItemButton _MenuItemButton;
    private MenuItemButtonTrigger _Trigger;
    private PopupMenuPopup _Popup;
    private PopupMenu _PopupMenu;
		private MenuStyle _Style;
    private MenuItemImageSensor _ImageSensor;
    private MenuItemTextSensor _TextSensor;
    private MenuItemShortcutKeySensor _ShortcutKeySensor;
    /// <summary>
    /// Manages the sidecars of this menu's own child buttons; its selection, show, hide, Previous
    /// and Next events are handled below.
    /// </summary>
    private SideCarManager _Manager = null;
    private AcceleratorTriggerPool _AcceleratorTriggerPool;
    private PopupMenuKeySensor _KeySensor;
		/// <summary>
		/// Tracks the current button for arrow-key movement and is bound to the form's hot control
		/// selector only while the popup is shown.
		/// </summary>
		private PopupMenuNavigator _MenuNavigator = null;

    public SideCarController(MenuItem aMenuItem, MenuItemButton aMenuItemButton)
    {
      _MenuItem = aMenuItem;
      _MenuItems = aMenuItem.MenuItems;
      _MenuItemButton = aMenuItemButton;

      _Popup             = new PopupMenuPopup();
      // The handler is attached to AfterParented, so it reads the popup's bounds once the popup
      // has a parent.
      _Popup.Cycle.AfterParented += new PopupAfterParentedDelegate(PopupBeforeShowBlastHandler);
      _Popup.Cycle.AfterShow     += new PopupAfterShowDelegate(PopupAfterShowHandler);
      _Popup.Cycle.AfterDeparented += new PopupAfterDeparentedDelegate(PopupAfterHideBlastHandler);
      
      _Trigger = new MenuItemButtonTrigger(_MenuItemButton, _Popup);
      _MenuItemButton.PopupMenuPopup = _Popup;

      _PopupMenu         = new PopupMenu(_MenuItems);
      _PopupMenu.Parent  = _Popup;

			_Style             = MenuStyleRegistry.Default;

      // The manager and the navigator built below share the popup menu's button collection, so
      // buttons added later must be registered with both.
      _Manager  = new SideCarManager(_PopupMenu.MenuItemButtons);
      _Manager.BeforeMenuItemSelected += new BeforeMenuItemSelectedDelegate(SideCarManagerBeforeMenuItemSelectedHandler);
      _Manager.AfterMenuItemSelected  += new AfterMenuItemSelectedDelegate(SideCarManagerAfterMenuItemSelectedHandler);
      _Manager.BeforeShowBlastSideCar += new SideCarControllerBeforeShowBlastDelegate(SideCarManagerBeforeShowBlastHandler);
      _Manager.AfterHideBlastSideCar  += new SideCarControllerAfterHideBlastDelegate(SideCarManagerAfterHideBlastHandler);
      _Manager.Previous               += new SideCarControllerPreviousDelegate(SideCarManagerPreviousHandler);
      _Manager.Next                   += new SideCarControllerNextDelegate(SideCarManagerNextHandler);

      // The owning item must implement IAcceleratorPool, or this cast throws InvalidCastException.
      _AcceleratorTriggerPool = new AcceleratorTriggerPool(((IAcceleratorPool) _MenuItem).AcceleratorPool);
      _AcceleratorTriggerPool.Accelerate += new AccelerateDelegate(AcceleratorTriggerPoolAccelerateHandler);          

			_MenuNavigator = new PopupMenuNavigator(_PopupMenu.MenuItemButtons);
			_KeySensor = new PopupMenuKeySensor();
			_KeySensor.DownArrow  += new PopupMenuKeySensorDelegate(KeySensorDownArrowHandler);
			_KeySensor.UpArrow    += new PopupMenuKeySensorDelegate(KeySensorUpArrowHandler);
      _KeySensor.RightArrow += new PopupMenuKeySensorDelegate(KeySensorRightArrowHandler);
      _KeySensor.LeftArrow  += new PopupMenuKeySensorDelegate(KeySensorLeftArrowHandler);
			_KeySensor.Enter      += new PopupMenuKeySensorDelegate(KeySensorEnterHandler);
			_KeySensor.Esc        += new PopupMenuKeySensorDelegate(KeySensorEscHandler);

      _ImageSensor      = new MenuItemImageSensor(_MenuItems);
      _ImageSensor.Changed += new MenuItemImageChangedDelegate(ImageSensorChangedHandler);
      // The sensors are switched on at construction, so layout follows item changes even while the
      // popup is hidden.
      _ImageSensor.On();

      _TextSensor = new MenuItemTextSensor(_MenuItems);
      _TextSensor.Changed += new MenuItemTextChangedDelegate(TextSensorChangedHandler);
			_TextSensor.On();

      _ShortcutKeySensor = new MenuItemShortcutKeySensor(_MenuItems);
      _ShortcutKeySensor.Changed += new MenuItemShortcutKeyChangedDelegate(ShortcutKeySensorChangedHandler);
      _ShortcutKeySensor.On();

      // Sizes the popup around the menu built from the initial children.
      UpdateSize();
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

		public void KeyNavigateDown()
		{
      // The manager's KeyNavigating flag is raised only around the navigator move, so it marks the
      // hot-item change this move causes as keyboard-driven.
      _Manager.KeyNavigating = true;
			_MenuNavigator.Down();
      _Manager.KeyNavigating = false;
		}

		public void KeyNavigateUp()
		{
      _Manager.KeyNavigating = true;
			_MenuNavigator.Up();  
      _Manager.KeyNavigating = false;
		}

		/// <summary>
		/// Right arrow opens the current button's sidecar. If there is no current button, or it has
		/// no sidecar, Next is raised so the owner can move past this level.
		/// </summary>
		private void KeyNavigateRight()
		{
			if (_MenuNavigator.Current != null)
			{
				if (_MenuNavigator.Current.MenuItem.HasSideCar)
				{
          _Manager.ShowSideCar(_MenuNavigator.Current);
          return;
				}
			}

      TriggerNext();
		}

    private void KeyNavigateLeft()
		{
      // The try/finally clears the flag even if Hide or a Previous subscriber throws.
      _Manager.KeyNavigating = true;
      
      try
      {
        _Trigger.Hide();
        TriggerPrevious();
      }
      finally
			{
        _Manager.KeyNavigating = false;
			}
    }

		/// <summary>
		/// Enter opens the current button's sidecar, or else selects its item between the Before
		/// and After selection events. With no current button it does nothing.
		/// </summary>
		private void KeyNavigateEnter()
		{
			if (_MenuNavigator.Current != null)
			{
				if (_MenuNavigator.Current.MenuItem.HasSideCar)
				{
					_Manager.ShowSideCar(_MenuNavigator.Current);
					return;
				}

				// invoke menu item
        MenuItem lMenuItem = _MenuNavigator.Current.MenuItem;
        TriggerBeforeMenuItemSelected(lMenuItem);
				lMenuItem.SelectItem();
        TriggerAfterMenuItemSelected(lMenuItem);
			}
		}

		private void KeyNavigateEsc()
		{
      // Esc behaves exactly like Left: it hides this popup and hands control back through
      // Previous.
      _Manager.KeyNavigating = true;
      
      try
      {
        _Trigger.Hide();
        TriggerPrevious();        
      }
      finally
			{
        _Manager.KeyNavigating = false;
			}
    }
    
		//
		// SIDECARMANAGER EVENT HANDLERS
		//
    private void SideCarManagerBeforeMenuItemSelectedHandler(MenuItem aMenuItem)
		{
			TriggerBeforeMenuItemSelected(aMenuItem);
		}

		private void SideCarManagerAfterMenuItemSelectedHandler(MenuItem aMenuItem)
		{
      TriggerAfterMenuItemSelected(aMenuItem);
		}

		private void SideCarManagerBeforeShowBlastHandler(SideCarController aSideCarController)
		{
			// A nested sidecar is about to show, so this level stops reacting to keys and
			// accelerators while it is open.
			_KeySensor.Off();
			_AcceleratorTriggerPool.Off();
		}

		private void SideCarManagerAfterHideBlastHandler(SideCarController aSideCarController)
		{
			// The nested sidecar has closed, so input on this menu's keyboard is restored.
			_KeySensor.On(_PopupMenu.Keyboard);
			_AcceleratorTriggerPool.On(_PopupMenu.Keyboard);
		}

    private void SideCarManagerNextHandler(SideCarController aSideCarController)
    {
      // A nested sidecar went past its right edge; the request is passed further out.
      TriggerNext();
    }

    private void SideCarManagerPreviousHandler(SideCarController aSideCarController)
    {
      // A nested sidecar went back, so its owning button becomes current here and navigation
      // resumes from it.
      _Manager.KeyNavigating = true;
      _MenuNavigator.Current = aSideCarController.MenuItemButton;
      _Manager.KeyNavigating = false;
    }

    private void PopupBeforeShowBlastHandler(Popup aPopup)
		{
			// The shadow is offset horizontally when the popup's bottom lies below the bottom of
			// the trigger control's popup parent. The outward BeforeShowBlast is raised after
			// that.
			if (_Popup.Bounds.Bottom > _Trigger.Control.PopupParent.Bounds.Bottom)
			{
				_Popup.HorizontalOffsetShadow = true;
			}
			else
			{
				_Popup.HorizontalOffsetShadow = false;
			}

      TriggerBeforeShowBlast();
		}

		private void PopupAfterShowHandler(Popup aPopup)
		{
			// Input is enabled only after the popup is actually shown.
			_KeySensor.On(_PopupMenu.Keyboard);
      _AcceleratorTriggerPool.On(_PopupMenu.Keyboard);
			_MenuNavigator.On(_PopupMenu.Form.ControlSystem.HotControlSelector);
		}

    private void PopupAfterHideBlastHandler(Popup aPopup)
    {
			// Input is turned off before AfterHideBlast is raised, so handlers of that event see
			// this level already inactive.
			_KeySensor.Off();
      _AcceleratorTriggerPool.Off();
      _MenuNavigator.Off();

      TriggerAfterHideBlast();
    }

    private void MenuItemImageChanged(MenuItem aMenuItem)
    {
      // The button lookup assumes the item belongs to this menu. The button is measured first,
      // then the menu, then the popup, because each step uses the size the previous step produced.
      MenuItemButton lMenuItemButton = _PopupMenu.MenuItemButtons[aMenuItem];
      lMenuItemButton.CalculateBounds();
      _PopupMenu.CalculateSizeAndPosition();
      UpdateSize();
    }

    private void MenuItemTextChanged(MenuItem aMenuItem)
    {
      MenuItemButton lMenuItemButton = _PopupMenu.MenuItemButtons[aMenuItem];
      lMenuItemButton.CalculateBounds();
      _PopupMenu.CalculateSizeAndPosition();
      UpdateSize();
    }

    private void ImageSensorChangedHandler(MenuItem aMenuItem)
    {
      MenuItemImageChanged(aMenuItem);
    }

    private void TextSensorChangedHandler(MenuItem aMenuItem)
    {
      MenuItemTextChanged(aMenuItem);        
    }

    /// <summary>
    /// A shortcut change goes through the text-change relayout; the old and new keys are not used.
    /// </summary>
    private void ShortcutKeySensorChangedHandler(MenuItem aMenuItem, ShortcutKey aNewShortcutKey, ShortcutKey aOldShortcutKey)
    {
      MenuItemTextChanged(aMenuItem);
    }

    private void AcceleratorTriggerPoolAccelerateHandler(Accelerator aAccelerator)
    {
      // The accelerator is mapped back to its button. A sidecar is opened if there is one;
      // otherwise the item is selected between the Before and After selection events.
      MenuItemButton lMenuItemButton = _PopupMenu.MenuItemButtons[aAccelerator];

			// popup if sidecar otherwise invoke menu item
			if (lMenuItemButton.MenuItem.HasSideCar)
			{
				_Manager.ShowSideCar(lMenuItemButton);
				return;
			}
			else
			{
        TriggerBeforeMenuItemSelected(lMenuItemButton.MenuItem);
				lMenuItemButton.MenuItem.SelectItem();
        TriggerAfterMenuItemSelected(lMenuItemButton.MenuItem);
			}
    }

    /// <summary>
    /// Insets the menu by the border and sizes the popup around it, inside one
    /// BeginUpdate/EndUpdate pair. Example: border 1 and a menu of 100x50 give a popup of 100+1+1-1
    /// = 101 by 50+2 = 52. An empty menu gives an empty popup rather than a bare border.
    /// </summary>
    private void UpdateSize()
		{
			_Popup.BeginUpdate();

			_PopupMenu.Bounds.Location = new Point(_Style.BorderThickness, _Style.BorderThickness);

			if (_PopupMenu.Bounds.Size != Size.Empty)
			{
				_Popup.Bounds.Size = new Size(_PopupMenu.Bounds.Width + _Style.BorderThickness+_Style.BorderThickness  - 1,
					_PopupMenu.Bounds.Height + _Style.BorderThickness*2);        
			}
			else
			{
				_Popup.Bounds.Size = Size.Empty;
			}
        
			_Popup.EndUpdate();
		}

    public void Add(MenuItem aMenuItem)
    {
      // The new button is registered with the popup menu, all three sensors, the manager and the
      // navigator, and then the popup is resized.
      MenuItemButton lMenuItemButton = _PopupMenu.Add(aMenuItem);
      _ImageSensor.Add(aMenuItem);
      _TextSensor.Add(aMenuItem);
      _ShortcutKeySensor.Add(aMenuItem);

      _Manager.Add(lMenuItemButton);

			_MenuNavigator.Add(lMenuItemButton);
			// The navigator is sorted again after each addition because the new button was only
			// added to it.
			_MenuNavigator.Sort();

      UpdateSize();
    }

    public void Insert(int aIndex, MenuItem aMenuItem)
    {
      // Same registrations as Add, except that the popup menu places the button at aIndex.
      MenuItemButton lMenuItemButton = _PopupMenu.Insert(aIndex, aMenuItem);
      _ImageSensor.Add(aMenuItem);
      _TextSensor.Add(aMenuItem);
      _ShortcutKeySensor.Add(aMenuItem);

      _Manager.Add(lMenuItemButton);

			_MenuNavigator.Add(lMenuItemButton);
			_MenuNavigator.Sort();

      UpdateSize();
    }

    /// <summary>
    /// Must run while the button is still in the popup menu, because it looks the button up there;
    /// it clears the hot state before the item goes.
    /// </summary>
    public void BeforeRemove(MenuItem aMenuItem)
		{
      MenuItemButton lMenuItemButton = _PopupMenu.MenuItemButtons[aMenuItem];

      if (lMenuItemButton.IsHot)
      {
        lMenuItemButton.IsHot = false;
      }
		}

		public void AfterRemove(MenuItem aMenuItem)
		{
			// The button is unregistered in the reverse of the Add order, and the manager is told
			// last, after the popup has been resized.
			MenuItemButton lMenuItemButton = _PopupMenu.Remove(aMenuItem);
      _ImageSensor.Remove(aMenuItem);
      _TextSensor.Remove(aMenuItem);
      _ShortcutKeySensor.Remove(aMenuItem);

			_MenuNavigator.Remove(lMenuItemButton);

      UpdateSize();

      _Manager.Remove(lMenuItemButton);
		}

    public void MenuItemVisibleChanged(MenuItem aMenuItem, bool aNewValue, bool aOldValue)
    {
      MenuItemButton lMenuItemButton = _PopupMenu.MenuItemButtons[aMenuItem];
      // The button's visibility follows the item, then layout and size are recalculated before the
      // manager is notified.
      lMenuItemButton.Visible = aNewValue;

      _PopupMenu.CalculateSizeAndPosition();
      UpdateSize();

      _Manager.MenuItemVisibleChanged(aMenuItem);
    }

    public void Disconnect()
    {
      // Stops the manager, the three sensors and the popup menu.
      _Manager.Disconnect();
      _ImageSensor.Off();
      _TextSensor.Off();
      _ShortcutKeySensor.Off();
      _PopupMenu.Disconnect();
    }

    public MenuItem MenuItem
    {
      get { return _MenuItem; }
    }

    public MenuItemButton MenuItemButton
    {
      get { return _MenuItemButton; }
    }

    public MenuItemButtonTrigger Trigger
    {
      get { return _Trigger; }
    }
    
    //
    // Triggers
    //
    protected void TriggerBeforeShowBlast()
    {
      // Does nothing when there are no subscribers; the other Trigger methods below follow the
      // same pattern.
      if (_BeforeShowBlastDelegate != null)
			{
        _BeforeShowBlastDelegate(this);
			}
    }

    /// <summary>
    /// Each public event keeps its handlers in a private delegate field and combines or removes
    /// them through Delegator.
    /// </summary>
    private SideCarControllerBeforeShowBlastDelegate _BeforeShowBlastDelegate;
    public event SideCarControllerBeforeShowBlastDelegate BeforeShowBlast
		{
			add { _BeforeShowBlastDelegate = (SideCarControllerBeforeShowBlastDelegate) Delegator.Add(_BeforeShowBlastDelegate, value); }
			remove { _BeforeShowBlastDelegate = (SideCarControllerBeforeShowBlastDelegate)Delegator.Remove(_BeforeShowBlastDelegate, value); }
		}
    
    protected void TriggerAfterHideBlast()
    {
      if (_AfterHideBlastDelegate != null)
			{
        _AfterHideBlastDelegate(this);
			}
    }

    private SideCarControllerAfterHideBlastDelegate _AfterHideBlastDelegate;
    public event SideCarControllerAfterHideBlastDelegate AfterHideBlast
		{
			add { _AfterHideBlastDelegate = (SideCarControllerAfterHideBlastDelegate) Delegator.Add(_AfterHideBlastDelegate, value); }
			remove { _AfterHideBlastDelegate = (SideCarControllerAfterHideBlastDelegate)Delegator.Remove(_AfterHideBlastDelegate, value); }
		}

		private void TriggerBeforeMenuItemSelected(MenuItem aMenuItem)
    {
      if (_BeforeMenuItemSelectedDelegate != null)
			{
				_BeforeMenuItemSelectedDelegate(aMenuItem);
			}
    }

    private BeforeMenuItemSelectedDelegate _BeforeMenuItemSelectedDelegate;
    public event BeforeMenuItemSelectedDelegate BeforeMenuItemSelected
		{
			add { _BeforeMenuItemSelectedDelegate = (BeforeMenuItemSelectedDelegate) Delegator.Add(_BeforeMenuItemSelectedDelegate, value); }
			remove { _BeforeMenuItemSelectedDelegate = (BeforeMenuItemSelectedDelegate)Delegator.Remove(_BeforeMenuItemSelectedDelegate, value); }
		}

		private void TriggerAfterMenuItemSelected(MenuItem aMenuItem)
    {
      if (_AfterMenuItemSelectedDelegate != null)
			{
				_AfterMenuItemSelectedDelegate(aMenuItem);
			}
    }

    private AfterMenuItemSelectedDelegate _AfterMenuItemSelectedDelegate;
    public event AfterMenuItemSelectedDelegate AfterMenuItemSelected
		{
      add { _AfterMenuItemSelectedDelegate = (AfterMenuItemSelectedDelegate) Delegator.Add(_AfterMenuItemSelectedDelegate, value); }
			remove { _AfterMenuItemSelectedDelegate = (AfterMenuItemSelectedDelegate)Delegator.Remove(_AfterMenuItemSelectedDelegate, value); }
		}

    protected void TriggerPrevious()
    {
      if (_PreviousDelegate != null)
			{
        _PreviousDelegate(this);
			}
    }

    private SideCarControllerPreviousDelegate _PreviousDelegate;
    public event SideCarControllerPreviousDelegate Previous
		{
			add { _PreviousDelegate = (SideCarControllerPreviousDelegate) Delegator.Add(_PreviousDelegate, value); }
			remove { _PreviousDelegate = (SideCarControllerPreviousDelegate)Delegator.Remove(_PreviousDelegate, value); }
		}
    
    protected void TriggerNext()
    {
      if (_NextDelegate != null)
			{
        _NextDelegate(this);
			}
    }

    private SideCarControllerNextDelegate _NextDelegate;
    public event SideCarControllerNextDelegate Next
		{
			add { _NextDelegate = (SideCarControllerNextDelegate) Delegator.Add(_NextDelegate, value); }
			remove { _NextDelegate = (SideCarControllerNextDelegate)Delegator.Remove(_NextDelegate, value); }
		}
  }
}
