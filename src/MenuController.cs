/*
 * Connects a menu button's item model to a popup that shows one button per item, and passes popup,
 * keyboard and side-car activity on to its own subscribers. The constructor builds the popup, its
 * trigger, the popup menu, the navigator, the side-car manager and the key sensor, then turns on
 * four item-property sensors. Model add, insert and remove events keep the popup menu, the
 * sensors, the navigator and the side-car manager in step. Every change ends in Calibrate, which
 * resizes the popup around the menu. Key and accelerator listening runs only while the popup is
 * shown and no side car is open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace quavono 
{
	public class MenuController
	{
		private Form _Form;
		private MenuPopup _Popup;
		/// <summary>
		/// Taken from the Form property; stays null until a form is assigned, yet HidePopup is
		/// called on it from side-car selection and from Disconnect.
		/// </summary>
		private PopupOverlay _PopupOverlay;
		/// <summary>
		/// Holds the MenuItemButton for each model item; its MenuItemButtons collection is shared
		/// with the navigator and the side-car manager built in the constructor.
		/// </summary>
		private PopupMenu _PopupMenu;
		private MenuButtonTrigger _Trigger;
		private MenuButton _MenuButton;
		/// <summary>
		/// Supplies BorderThickness, which UpdateSize uses to inset the menu inside the popup.
		/// </summary>
		private MenuStyle _Style;
		private MenuItemImageSensor _ImageSensor;
		private MenuItemVisibleSensor _VisibleSensor;
		private MenuItemTextSensor _TextSensor;
		private MenuItemShortcutKeySensor _ShortcutKeySensor;
		private SideCarManager _SideCarManager;
		private AcceleratorTriggerPool _AcceleratorTriggerPool;
		private PopupMenuNavigator _MenuNavigator;
		private PopupMenuKeySensor _KeySensor;
		private ControlShadowController _ShadowController;
		/// <summary>
		/// Backing fields for the custom events below; each Trigger method calls its field only
		/// when it is non-null.
		/// </summary>
		private MenuControllerSelectedDelegate _SelectedDelegate;
		private MenuControllerBeforeShowDelegate _BeforeShowDelegate;
		private MenuControllerAfterHideDelegate _AfterHideDelegate;
		private MenuControllerPreviousDelegate _PreviousDelegate;
		private MenuControllerNextDelegate _NextDelegate;
		private MenuControllerEscDelegate _EscDelegate;

		/// <summary>
		/// The order matters: the popup and trigger must exist before the button gets them, and the
		/// popup menu before the navigator and side-car manager that read its buttons.
		/// </summary>
		public MenuController(MenuButton aMenuButton)
		{
			_MenuButton = aMenuButton;
			_MenuButton.Menu.MenuItems.Added              += new MenuItemAddedDelegate           (MenuModelAddedHandler             );
			_MenuButton.Menu.MenuItems.Inserted           += new MenuItemInsertedDelegate        (MenuModelInsertedHandler          );
			_MenuButton.Menu.MenuItems.BeforeRemoved      += new MenuItemBeforeRemovedDelegate   (MenuModelBeforeRemovedHandler     );
			_MenuButton.Menu.MenuItems.AfterRemoved       += new MenuItemAfterRemovedDelegate    (MenuModelAfterRemovedHandler      );

			// The menu's accelerator pool is reached through the IAcceleratorPool interface; the
			// trigger pool raises Accelerate only while turned on after the popup shows.
			_AcceleratorTriggerPool = new AcceleratorTriggerPool(((IAcceleratorPool)_MenuButton.Menu).AcceleratorPool);
			_AcceleratorTriggerPool.Accelerate += new AccelerateDelegate(AcceleratorTriggerPoolAccelerateHandler);

			_Popup = new MenuPopup(_MenuButton);
			_Popup.Cycle.BeforeShowBlast += new PopupBeforeShowBlastDelegate(PopupBeforeShowBlastHandler);
			_Popup.Cycle.AfterShow       += new PopupAfterShowDelegate      (PopupAfterShowHandler      );
			_Popup.Cycle.AfterHide       += new PopupAfterHideDelegate      (PopupAfterHideHandler      );

			_Trigger = new MenuButtonTrigger(_MenuButton, _Popup);

			// Hands the trigger and popup back to the button so it can open and track its own
			// popup.
			_MenuButton.IMenuDisplayed = _Trigger;
			_MenuButton.MenuPopup = _Popup;

			_MenuButton.Shadow.LinkedPopup = _Popup;
			_ShadowController = new ControlShadowController(_MenuButton.Shadow, _Popup);

			_PopupMenu = new PopupMenu(_MenuButton.Menu.MenuItems);
			// Parents the menu to the popup, so the menu's Bounds are relative to it, which is why
			// UpdateSize places it at the border offset.
			_PopupMenu.Parent = _Popup;
			
			_Popup.TriggeringControl = _MenuButton;

			_Style = MenuStyleRegistry.Default;

			_MenuNavigator        = new PopupMenuNavigator       (_PopupMenu.MenuItemButtons                    );
			_SideCarManager       = new SideCarManager           (_PopupMenu.MenuItemButtons                    );
			_SideCarManager.BeforeMenuItemSelected += new BeforeMenuItemSelectedDelegate(SideCarManagerBeforeMenuItemSelectedHandler);
			_SideCarManager.BeforeShowBlastSideCar += new SideCarControllerBeforeShowBlastDelegate(SideCarManagerBeforeShowBlastHandler);
			_SideCarManager.AfterHideBlastSideCar  += new SideCarControllerAfterHideBlastDelegate (SideCarManagerAfterHideBlastHandler );
			_SideCarManager.Previous               += new SideCarControllerPreviousDelegate       (SideCarManagerPreviousHandler        );
			_SideCarManager.Next                   += new SideCarControllerNextDelegate           (SideCarManagerNextHandler            );

			_KeySensor = new PopupMenuKeySensor();
			_KeySensor.DownArrow  += new PopupMenuKeySensorDelegate(KeySensorDownArrowHandler );
			_KeySensor.UpArrow    += new PopupMenuKeySensorDelegate(KeySensorUpArrowHandler   );
			_KeySensor.RightArrow += new PopupMenuKeySensorDelegate(KeySensorRightArrowHandler);
			_KeySensor.LeftArrow  += new PopupMenuKeySensorDelegate(KeySensorLeftArrowHandler );
			_KeySensor.Enter      += new PopupMenuKeySensorDelegate(KeySensorEnterHandler     );
			_KeySensor.Esc        += new PopupMenuKeySensorDelegate(KeySensorEscHandler       );

			// Sizes the popup once for the items present before any sensor can report a change.
			UpdateSize();

			// Each sensor watches one item property and is turned on at once; image, visibility,
			// text and shortcut changes all end in MenuItemChanged.
			_ImageSensor    = new MenuItemImageSensor   (_MenuButton.Menu.MenuItems); _ImageSensor   .Changed += new MenuItemImageChangedDelegate   (ImageSensorChangedHandler   ); _ImageSensor   .On();
			_VisibleSensor  = new MenuItemVisibleSensor (_MenuButton.Menu.MenuItems); _VisibleSensor .Changed += new MenuItemVisibleChangedDelegate (VisibleSensorChangedHandler ); _VisibleSensor .On();
			_TextSensor     = new MenuItemTextSensor    (_MenuButton.Menu.MenuItems); _TextSensor    .Changed += new MenuItemTextChangedDelegate    (TextSensorChangedHandler    ); _TextSensor    .On();
			_ShortcutKeySensor = new MenuItemShortcutKeySensor(_MenuButton.Menu.MenuItems); _ShortcutKeySensor.Changed += new MenuItemShortcutKeyChangedDelegate(ShortcutKeySensorChangedHandler); _ShortcutKeySensor.On();
		}

		/// <summary>
		/// Puts the menu at (border, border) and makes the popup the menu size plus a border on
		/// each side, one pixel narrower in width. With border 2 and a 100x40 menu, the popup is
		/// 103x44. An empty menu gives an empty popup, with no border added.
		/// </summary>
		private void UpdateSize()
		{
			_PopupMenu.Bounds.Location = new Point(_Style.BorderThickness, _Style.BorderThickness);

			if (_PopupMenu.Bounds.Size != System.Drawing.Size.Empty)
			{
				_Popup.Bounds.Size = 
					new System.Drawing.Size
						(_PopupMenu.Bounds.Width  + _Style.BorderThickness + _Style.BorderThickness - 1,
						 _PopupMenu.Bounds.Height + _Style.BorderThickness + _Style.BorderThickness    );
			}
			else
			{
				_Popup.Bounds.Size = System.Drawing.Size.Empty;
			}
		}

		/// <summary>
		/// Re-lays out the popup after any item change. Painting is cached, and the bounds-change
		/// refresher is off while the size changes, so the one explicit Refresh does the redraw.
		/// The finally block restores both even if a step throws.
		/// </summary>
		private void Calibrate()
		{
			_MenuButton.PaintDeck.StartCacheMode();

			((IBoundsChangedRefresher)_Popup).Refresher.Enabled = false;
			try
			{
				// Popup has to be off or else it covers the shadow with opaque pixel and the shadow
				// technically moves as a result not looking like it motionless

				if (_Popup.IsDisplayed) _MenuButton.Shadow.Hide();

				UpdateSize();
				_Popup.Refresh();

				// The shadow was hidden above only under this same condition, so it is
				// recalculated and shown again only when the popup is up.
				if (_Popup.IsDisplayed)
				{
					_ShadowController.UpdateBottomRightVisible();
					_MenuButton.Shadow.CalculateBounds();
					_MenuButton.Shadow.Show();
				}
			}
			finally
			{
				((IBoundsChangedRefresher)_Popup).Refresher.Enabled = true;
				_MenuButton.PaintDeck.EndCacheMode();
			}
		}

		/// <summary>
		/// The item's button is recalculated first, then the whole menu's size and positions from
		/// it, and then Calibrate fits the popup to the new menu size.
		/// </summary>
		private void MenuItemChanged(MenuItem aMenuItem)
		{
			MenuItemButton vButton = _PopupMenu.MenuItemButtons[aMenuItem];

			vButton.CalculateBounds();
			_PopupMenu.CalculateSizeAndPosition();

			Calibrate();
		}

		private void ImageSensorChangedHandler(MenuItem aMenuItem)
		{ 
			MenuItemChanged(aMenuItem);
		}

		/// <summary>
		/// The button's visibility is set before layout so that MenuItemChanged measures the menu
		/// without hidden buttons; the side-car manager is told as well.
		/// </summary>
		private void VisibleSensorChangedHandler(MenuItem aMenuItem, bool aNewValue, bool aOldValue)
		{ 
			MenuItemButton vButton = _PopupMenu.MenuItemButtons[aMenuItem];
			vButton.Visible = aNewValue;

			_SideCarManager.MenuItemVisibleChanged(aMenuItem);
			MenuItemChanged(aMenuItem);
		}

		private void TextSensorChangedHandler(MenuItem aMenuItem)
		{ 
			MenuItemChanged(aMenuItem);
		}

		private void ShortcutKeySensorChangedHandler(MenuItem aMenuItem, ShortcutKey aNewShortcutKey, ShortcutKey aOldShortcutKey)
		{
			MenuItemChanged(aMenuItem);
		}

		/// <summary>
		/// A key matched an item's accelerator while the popup was up. Items with a side car open
		/// it and leave the popup shown. Any other item hides the popup before SelectItem runs.
		/// </summary>
		private void AcceleratorTriggerPoolAccelerateHandler(Accelerator aAccelerator)
		{
			MenuItemButton vButton = _PopupMenu.MenuItemButtons[aAccelerator];
			if (vButton.MenuItem.HasSideCar)
			{
				_SideCarManager.ShowSideCar(vButton);
			}
			else
			{
				_Trigger.Hide();
				vButton.MenuItem.SelectItem();
			}
		}

		/// <summary>
		/// Stops listening for keys, accelerators and hot-control moves before telling subscribers
		/// the menu has closed.
		/// </summary>
		private void PopupAfterHideHandler(Popup aPopup)
		{
			_KeySensor.Off();
			_AcceleratorTriggerPool.Off();
			_MenuNavigator.Off();

			TriggerAfterHide();
		}

		private void PopupBeforeShowBlastHandler(Popup aPopup)
		{
			TriggerBeforeShow();
		}

		/// <summary>
		/// Input is watched on the popup menu's keyboard, and the navigator follows the form's
		/// hot-control selector, only from here until the popup hides.
		/// </summary>
		private void PopupAfterShowHandler(Popup aPopup)
		{
			_KeySensor.On(_PopupMenu.Keyboard);
			_AcceleratorTriggerPool.On(_PopupMenu.Keyboard);
			_MenuNavigator.On(_PopupMenu.Form.ControlSystem.HotControlSelector);
		}

		/// <summary>
		/// A side-car item was chosen: this popup is closed through the form's overlay, and
		/// Selected reports this controller with the chosen item.
		/// </summary>
		private void SideCarManagerBeforeMenuItemSelectedHandler(MenuItem aMenuItem)
		{
			_PopupOverlay.HidePopup(_Popup);

			TriggerSelected(this, aMenuItem);
		}

		/// <summary>
		/// While a side car is shown, this menu's arrow, Enter and Esc handling and its
		/// accelerators are turned off; the after-hide handler turns them back on.
		/// </summary>
		private void SideCarManagerBeforeShowBlastHandler(SideCarController aSideCarController)
		{
			_KeySensor.Off();
			_AcceleratorTriggerPool.Off();
		}

		private void SideCarManagerAfterHideBlastHandler(SideCarController aSideCarController)
		{
			_KeySensor.On(_PopupMenu.Keyboard);
			_AcceleratorTriggerPool.On(_PopupMenu.Keyboard);
		}

		/// <summary>
		/// Leaving a side car backwards makes its owning item current again. KeyNavigating is
		/// raised only around the navigator change, as in KeyNavigateDown and KeyNavigateUp.
		/// </summary>
		private void SideCarManagerPreviousHandler(SideCarController aSideCarController)
		{
			_SideCarManager.KeyNavigating = true;
			_MenuNavigator.Current = aSideCarController.MenuItemButton;
			_SideCarManager.KeyNavigating = false;
		}

		/// <summary>
		/// Moving right out of a side car is passed on as this controller's Next event.
		/// </summary>
		private void SideCarManagerNextHandler(SideCarController aSideCarController)
		{
			TriggerNext();
		}

		#region PopupMenuKeySensor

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
			// Down is ignored when no item is visible; Up has no such check.
			if (_MenuButton.Menu.MenuItems.VisibleCount > 0)
			{
				_SideCarManager.KeyNavigating = true;
				_MenuNavigator.Down();
				_SideCarManager.KeyNavigating = false;
			}
		}

		public void KeyNavigateUp()
		{
			_SideCarManager.KeyNavigating = true;
			_MenuNavigator.Up();
			_SideCarManager.KeyNavigating = false;
		}

		/// <summary>
		/// Right opens the current item's side car if it has one. Otherwise, including when nothing
		/// is current, Next is raised.
		/// </summary>
		private void KeyNavigateRight()
		{
			if (_MenuNavigator.Current != null && _MenuNavigator.Current.MenuItem.HasSideCar)
			{
				_SideCarManager.ShowSideCar(_MenuNavigator.Current);
			}
			else
			{
				TriggerNext();
			}
		}

		private void KeyNavigateLeft()
		{
			TriggerPrevious();
		}

		private void KeyNavigateEnter()
		{
			// With no current item, Enter just closes the menu.
			if (_MenuNavigator.Current != null)
			{
				if (_MenuNavigator.Current.MenuItem.HasSideCar)
				{
					_SideCarManager.ShowSideCar(_MenuNavigator.Current);
				}
				else
				{
					// The item is read before the popup hides and is then selected, as in the
					// accelerator handler.
					MenuItem vMenuItem = _MenuNavigator.Current.MenuItem;
					_Trigger.Hide();
					vMenuItem.SelectItem();
				}
			}
			else
			{
				_Trigger.Hide();
			}
		}

		private void KeyNavigateEsc()
		{
			TriggerEsc();
		}

		#endregion

		#region menu model event handlers

		private void MenuModelAddedHandler(MenuItem aMenuItem)
		{
			Add(aMenuItem);
		}

		private void MenuModelInsertedHandler(int aIndex, MenuItem aMenuItem)
		{
			Insert(aIndex, aMenuItem);
		}

		/// <summary>
		/// Runs while the item is still in the model, so its button still exists; it drops hot
		/// state before the button is taken out.
		/// </summary>
		private void MenuModelBeforeRemovedHandler(MenuItem aMenuItem)
		{
			MenuItemButton vMenuItemButton = _PopupMenu.MenuItemButtons[aMenuItem];

			// If the menu item being removed is the HotControl

			if (vMenuItemButton.IsHot) vMenuItemButton.IsHot = false;
		}

		private void MenuModelAfterRemovedHandler(MenuItem aMenuItem)
		{
			Remove(aMenuItem);
		}

		/// <summary>
		/// Creates the item's button, registers the item with all four sensors and the button with
		/// the navigator and side-car manager, then resizes the popup. The navigator is re-sorted
		/// after each addition.
		/// </summary>
		private void Add(MenuItem aMenuItem)
		{
			MenuItemButton vMenuItemButton;

			vMenuItemButton = _PopupMenu.Add(aMenuItem);

			_ImageSensor     .Add(aMenuItem);
			_VisibleSensor   .Add(aMenuItem);
			_TextSensor      .Add(aMenuItem);
			_ShortcutKeySensor  .Add(aMenuItem);
			
			_MenuNavigator   .Add(vMenuItemButton);
			_MenuNavigator   .Sort();
			_SideCarManager  .Add(vMenuItemButton);

			Calibrate();
		}

		private void Insert(int aIndex, MenuItem aMenuItem)
		{
			MenuItemButton vMenuItemButton;

			// Only the popup menu uses the index; the sensors, navigator and side-car manager take
			// the item as in Add, and the navigator's Sort sets its order.
			vMenuItemButton = _PopupMenu.Insert(aIndex, aMenuItem);

			_ImageSensor     .Add(aMenuItem);
			_VisibleSensor   .Add(aMenuItem);
			_TextSensor      .Add(aMenuItem);
			_ShortcutKeySensor  .Add(aMenuItem);
			
			_MenuNavigator   .Add(vMenuItemButton);
			_MenuNavigator   .Sort();
			_SideCarManager  .Add(vMenuItemButton);

			Calibrate();
		}

		/// <summary>
		/// Undoes Add in reverse. Calibrate runs before the side-car manager lets go of the button,
		/// so the popup is resized first.
		/// </summary>
		private void Remove(MenuItem aMenuItem)
		{
			MenuItemButton vMenuItemButton = _PopupMenu.Remove(aMenuItem);

			_ImageSensor     .Remove(aMenuItem);
			_VisibleSensor   .Remove(aMenuItem);
			_TextSensor      .Remove(aMenuItem);
			_ShortcutKeySensor  .Remove(aMenuItem);

			_MenuNavigator   .Remove(vMenuItemButton);

			Calibrate();

			_SideCarManager  .Remove(vMenuItemButton);
		}

		#endregion

		public void Show()
		{
			_Trigger.Show();
		}

		public void Hide()
		{
			_Trigger.Hide();
		}

		/// <summary>
		/// Closes side cars first, then this popup if shown, turns the trigger off, disconnects the
		/// menu, and finally drops the four model subscriptions made in the constructor.
		/// </summary>
		public void Disconnect()
		{
			_SideCarManager.Disconnect();

			if (_Popup.IsDisplayed)
			{
				_PopupOverlay.HidePopup(_Popup);
			}
			_Trigger.Off();
			_PopupMenu.Disconnect();

			_MenuButton.Menu.MenuItems.Added         -= new MenuItemAddedDelegate       (MenuModelAddedHandler        );
			_MenuButton.Menu.MenuItems.Inserted      -= new MenuItemInsertedDelegate    (MenuModelInsertedHandler     );
			_MenuButton.Menu.MenuItems.BeforeRemoved -= new MenuItemBeforeRemovedDelegate(MenuModelBeforeRemovedHandler);
			_MenuButton.Menu.MenuItems.AfterRemoved  -= new MenuItemAfterRemovedDelegate (MenuModelAfterRemovedHandler );
		}

		#region public properties

		public Form Form
		{
			get { return _Form; }
			// A popup still shown on the old form is hidden through that form's overlay before the
			// overlay is replaced. Setting null leaves no overlay.
			set
			{
				if (_Form != null)
				{
					if (_Popup.IsDisplayed)
					{
						_PopupOverlay.HidePopup(_Popup);
					}
					_PopupOverlay = null;
				}
				_Form = value;
				if (_Form != null)
				{
					_PopupOverlay = _Form.PopupOverlay;
				}
			}
		}

		public MenuButton MenuButton
		{
			get { return _MenuButton; }
		}

		public Popup Popup
		{
			get { return _Popup; }
		}

		public MenuButtonTrigger Trigger
		{
			get { return _Trigger; }
		}

		#endregion

		#region trigger events

		public event MenuControllerBeforeShowDelegate BeforeShow
		{
			// Delegator combines and removes handlers; a null result leaves the event with no
			// subscribers, and TriggerBeforeShow then does nothing.
			add    { _BeforeShowDelegate = (MenuControllerBeforeShowDelegate)Delegator.Add   (_BeforeShowDelegate, value); }
			remove { _BeforeShowDelegate = (MenuControllerBeforeShowDelegate)Delegator.Remove(_BeforeShowDelegate, value); }
		}

		/// <summary>
		/// Raised from the popup's before-show step, before the popup is displayed.
		/// </summary>
		protected void TriggerBeforeShow()
		{
			if (_BeforeShowDelegate != null)
			{
				_BeforeShowDelegate(this);
			}
		}

		public event MenuControllerAfterHideDelegate AfterHide
		{
			add    { _AfterHideDelegate = (MenuControllerAfterHideDelegate)Delegator.Add   (_AfterHideDelegate, value); }
			remove { _AfterHideDelegate = (MenuControllerAfterHideDelegate)Delegator.Remove(_AfterHideDelegate, value); }
		}

		/// <summary>
		/// Raised after the key sensor, accelerator pool and navigator have been turned off.
		/// </summary>
		protected void TriggerAfterHide()
		{
			if (_AfterHideDelegate != null)
			{
				_AfterHideDelegate(this);
			}
		}

		public event MenuControllerSelectedDelegate Selected
		{
			add    { _SelectedDelegate = (MenuControllerSelectedDelegate)Delegator.Add   (_SelectedDelegate, value); }
			remove { _SelectedDelegate = (MenuControllerSelectedDelegate)Delegator.Remove(_SelectedDelegate, value); }
		}

		protected void TriggerSelected(MenuController aMenuController, MenuItem aMenuItem)
		{
			if (_SelectedDelegate != null)
			{
				_SelectedDelegate(aMenuController, aMenuItem);
			}
		}

		public event MenuControllerNextDelegate Next
		{
			add    { _NextDelegate = (MenuControllerNextDelegate)Delegator.Add   (_NextDelegate, value); }
			remove { _NextDelegate = (MenuControllerNextDelegate)Delegator.Remove(_NextDelegate, value); }
		}

		/// <summary>
		/// Raised by Right on an item with no side car and by a side car's Next.
		/// </summary>
		protected void TriggerNext()
		{
			if (_NextDelegate != null)
			{
				_NextDelegate(this);
			}
		}

		public event MenuControllerPreviousDelegate Previous
		{
			add    { _PreviousDelegate = (MenuControllerPreviousDelegate)Delegator.Add   (_PreviousDelegate, value); }
			remove { _PreviousDelegate = (MenuControllerPreviousDelegate)Delegator.Remove(_PreviousDelegate, value); }
		}

		/// <summary>
		/// Raised by Left in the popup.
		/// </summary>
		protected void TriggerPrevious()
		{
			if (_PreviousDelegate != null)
			{
				_PreviousDelegate(this);
			}
		}

		public event MenuControllerEscDelegate Esc
		{
			add    { _EscDelegate = (MenuControllerEscDelegate)Delegator.Add   (_EscDelegate, value); }
			remove { _EscDelegate = (MenuControllerEscDelegate)Delegator.Remove(_EscDelegate, value); }
		}

		/// <summary>
		/// Raised by Esc; the controller itself does not hide the popup here.
		/// </summary>
		protected void TriggerEsc()
		{
			if (_EscDelegate != null)
			{
				_EscDelegate(this);
			}
		}

		#endregion
	}
}
