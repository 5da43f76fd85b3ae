/*
 * Drives one popup menu for a PopupMenuModel. It builds the popup, a PopupMenu of buttons from the
 * model's items, keyboard navigation, side-car handling and change sensors, then keeps them in
 * step as model items are added, inserted or removed. Each control registered with AddControl gets
 * a PopupMenuTrigger, and the first control that has a Form supplies the popup overlay and the
 * keyboard used for shortcut keys. While the popup is shown, arrow, Enter and Esc keys,
 * accelerators and the navigator are on, and hiding turns them off. Removing the last control
 * disconnects everything.
 */
using System;
using System.Drawing;
namespace quavono
{
	public class PopupMenuController
	{
		private ControlCollection _Controls;
		private TriggerCollection _Triggers;
		/// <summary>
		/// Triggers that reported Armed; all of them are disarmed and the list emptied the next
		/// time the overlay shows any popup.
		/// </summary>
		private TriggerCollection _ArmedTriggers;
		private PopupMenuModel _Model;
		private PopupMenuPopup _Popup;
		private PopupMenu _PopupMenu;
		private PopupBlaster _PopupBlaster;
		private PopupOverlay _PopupOverlay;
		private MenuStyle _Style;
		private MenuItemImageSensor _ImageSensor;
		private MenuItemVisibleSensor _VisibleSensor;
		private MenuItemTextSensor _TextSensor;
		private MenuItemShortcutKeySensor _ShortcutKeySensor;
		private SideCarManager _SideCarManager;
		private MenuItemShortcutKeyTriggerPool _ShortcutKeyTriggerPool;
		private AcceleratorTriggerPool _AcceleratorTriggerPool;
		private PopupMenuNavigator _MenuNavigator;

		private PopupMenuKeySensor _KeySensor;

		public PopupMenuController
			(
			PopupMenuModel aPopupMenuModel
			)
		{
			_Model = aPopupMenuModel;
			// Model change events are wired first; each one forwards into Add, Insert or Remove so
			// that the buttons, sensors, navigator and side-cars follow the model.
			_Model.MenuItems.Added += new MenuItemAddedDelegate(MenuModelAddedHandler);
			_Model.MenuItems.Inserted += new MenuItemInsertedDelegate(MenuModelInsertedHandler);
			_Model.MenuItems.BeforeRemoved += new MenuItemBeforeRemovedDelegate(MenuModelBeforeRemovedHandler);
			_Model.MenuItems.AfterRemoved += new MenuItemAfterRemovedDelegate(MenuModelAfterRemovedHandler);
			_Style = MenuStyleRegistry.Default;
			_Controls = new ControlCollection();
			_Triggers = new TriggerCollection();
			_ArmedTriggers = new TriggerCollection();
			_AcceleratorTriggerPool = new AcceleratorTriggerPool(((IAcceleratorPool) _Model).AcceleratorPool);
			_AcceleratorTriggerPool.Accelerate += new AccelerateDelegate(AcceleratorTriggerPoolAccelerateHandler);
			_ShortcutKeyTriggerPool = new MenuItemShortcutKeyTriggerPool(((IMenuItemShortcutKeyPool) _Model).ShortcutKeyPool);
			_ShortcutKeyTriggerPool.Activated += new MenuItemShortcutKeyTriggerActivatedDelegate(ShortcutKeyTriggerPoolActivatedHandler);
			_Popup = new PopupMenuPopup();
			_Popup.Cycle.BeforeShow += new PopupBeforeShowDelegate(PopupBeforeShowHandler);
			_Popup.Cycle.AfterShow += new PopupAfterShowDelegate(PopupAfterShowHandler);
			_Popup.Cycle.AfterHide += new PopupAfterHideDelegate(PopupAfterHideHandler);
			// The PopupMenu is built from the model's items and parented to the popup before the
			// navigator and side-car manager are created, because both take its MenuItemButtons.
			_PopupMenu = new PopupMenu(_Model.MenuItems);
			_PopupMenu.Parent = _Popup;
			_MenuNavigator = new PopupMenuNavigator(_PopupMenu.MenuItemButtons);
			_KeySensor = new PopupMenuKeySensor();
			_KeySensor.DownArrow += new PopupMenuKeySensorDelegate(KeySensorDownArrowHandler);
			_KeySensor.UpArrow += new PopupMenuKeySensorDelegate(KeySensorUpArrowHandler);
			_KeySensor.RightArrow += new PopupMenuKeySensorDelegate(KeySensorRightArrowHandler);
			_KeySensor.Enter += new PopupMenuKeySensorDelegate(KeySensorEnterHandler);
			_KeySensor.Esc += new PopupMenuKeySensorDelegate(KeySensorEscHandler);
			_SideCarManager = new SideCarManager(_PopupMenu.MenuItemButtons);
			_SideCarManager.BeforeMenuItemSelected += new BeforeMenuItemSelectedDelegate(SideCarManagerBeforeMenuItemSelectedHandler);
			_SideCarManager.AfterMenuItemSelected += new AfterMenuItemSelectedDelegate(SideCarManagerAfterMenuItemSelectedHandler);
			_SideCarManager.BeforeShowBlastSideCar += new SideCarControllerBeforeShowBlastDelegate(SideCarManagerBeforeShowBlastHandler);
			_SideCarManager.AfterHideBlastSideCar += new SideCarControllerAfterHideBlastDelegate(SideCarManagerAfterHideBlastHandler);
			_SideCarManager.Previous += new SideCarControllerPreviousDelegate(SideCarManagerPreviousHandler);
			// Sizes the popup from the menu as just built, before any item-level change
			// notification can arrive.
			UpdateSize();
			_ImageSensor = new MenuItemImageSensor(_Model.MenuItems);
			_ImageSensor.Changed += new MenuItemImageChangedDelegate(ImageSensorChangedHandler);
			// Each sensor is switched on immediately; its Changed event reaches a handler that
			// recalculates button bounds, menu size and popup size.
			_ImageSensor.On();
			_VisibleSensor = new MenuItemVisibleSensor(_Model.MenuItems);
			_VisibleSensor.Changed += new MenuItemVisibleChangedDelegate(VisibleSensorChangedHandler);
			_VisibleSensor.On();
			_TextSensor = new MenuItemTextSensor(_Model.MenuItems);
			_TextSensor.Changed += new MenuItemTextChangedDelegate(TextSensorChangedHandler);
			_TextSensor.On();
			_ShortcutKeySensor = new MenuItemShortcutKeySensor(_Model.MenuItems);
			_ShortcutKeySensor.Changed += new MenuItemShortcutKeyChangedDelegate(ShortcutKeySensorChangedHandler);
			_ShortcutKeySensor.On();
		}

		private void ImageSensorChangedHandler
			(
			MenuItem aMenuItem
			)
		{
			MenuItemImageChanged(aMenuItem);
		}

		private void VisibleSensorChangedHandler
			(
			MenuItem aMenuItem,
			bool aNewValue,
			bool aOldValue
			)
		{
			MenuItemVisibleChanged(aMenuItem, aNewValue, aOldValue);
		}

		private void TextSensorChangedHandler
			(
			MenuItem aMenuItem
			)
		{
			MenuItemTextChanged(aMenuItem);
		}

		private void ShortcutKeySensorChangedHandler
			(
			MenuItem aMenuItem,
			ShortcutKey aNewShortcutKey,
			ShortcutKey aOldShortcutKey
			)
		{
			// A shortcut-key change is treated like a text change, because both lead to the same
			// recalculation of bounds and size.
			MenuItemTextChanged(aMenuItem);
		}

		private void SideCarManagerBeforeMenuItemSelectedHandler(MenuItem aMenuItem)
		{
			// An item chosen from a side-car closes this popup through the overlay before the
			// selection completes.
			_PopupOverlay.HidePopup(_Popup);
		}

		private void SideCarManagerAfterMenuItemSelectedHandler(MenuItem aMenuItem)
		{
			_Model.TriggeringControl = null;
		}

		private void SideCarManagerBeforeShowBlastHandler(SideCarController aSideCarController)
		{
			// While a side-car is shown, this menu's own arrow, Enter and Esc handling and its
			// accelerators are switched off.
			_KeySensor.Off();
			_AcceleratorTriggerPool.Off();
		}

		private void SideCarManagerAfterHideBlastHandler(SideCarController aSideCarController)
		{
			// Restores key handling with the same keyboard that PopupAfterShowHandler uses.
			_KeySensor.On(_PopupMenu.Keyboard);
			_AcceleratorTriggerPool.On(_PopupMenu.Keyboard);
		}

		private void SideCarManagerPreviousHandler(SideCarController aSideCarController)
		{
			// Brackets the change of current button with KeyNavigating, as KeyNavigateDown and
			// KeyNavigateUp do, so the side-car manager sees the move as keyboard navigation.
			_SideCarManager.KeyNavigating = true;
			_MenuNavigator.Current = aSideCarController.MenuItemButton;
			_SideCarManager.KeyNavigating = false;
		}

		private void PopupMenuTriggerArmedHandler(PopupMenuTrigger aTrigger)
		{
			_ArmedTriggers.Add(aTrigger);
		}

		private void PopupOverlayPopupAfterShowHandler(Popup aPopup)
		{
			// Runs for every popup the overlay shows, this one included.
			foreach (PopupMenuTrigger popupMenuTrigger in _ArmedTriggers)
			{
				popupMenuTrigger.Disarm();
			}
			_ArmedTriggers.Clear();
		}

		private void PopupBeforeShowHandler(Popup aPopup)
		{
			// TriggeringControl is set before TriggerBeforeDisplayed, so handlers of that
			// notification can read which control opened the popup.
			_Model.TriggeringControl = aPopup.Trigger.Control;
			_Model.TriggerBeforeDisplayed();
		}

		private void PopupAfterHideHandler
			(
			Popup aPopup
			)
		{
			// Clears the trigger and switches key handling off; PopupAfterShowHandler switches it
			// back on at the next show.
			aPopup.Trigger = null;
			_KeySensor.Off();
			_AcceleratorTriggerPool.Off();
			_MenuNavigator.Off();
		}

		private void PopupAfterShowHandler
			(
			Popup aPopup
			)
		{
			_KeySensor.On(_PopupMenu.Keyboard);
			_AcceleratorTriggerPool.On(_PopupMenu.Keyboard);
			_MenuNavigator.On(_PopupMenu.Form.ControlSystem.HotControlSelector);
		}

		private void AcceleratorTriggerPoolAccelerateHandler
			(
			Accelerator aAccelerator
			)
		{
			// Finds the button for the accelerator. Items with a side-car open it and leave the
			// popup up; other items hide the popup, run SelectItem and then clear
			// TriggeringControl.
			MenuItemButton menuItemButton = _PopupMenu.MenuItemButtons[aAccelerator];
			if (menuItemButton.MenuItem.HasSideCar)
			{
				_SideCarManager.ShowSideCar(menuItemButton);
				return;
			}
			_PopupOverlay.HidePopup(_Popup);
			menuItemButton.MenuItem.SelectItem();
			_Model.TriggeringControl = null;
		}

		private void ShortcutKeyTriggerPoolActivatedHandler(MenuItemShortcutKeyTrigger aTrigger)
		{
			// Same order as an accelerator or Enter selection: hide, select, then clear
			// TriggeringControl.
			_PopupOverlay.HidePopup(_Popup);
			aTrigger.MenuItem.SelectItem();
			_Model.TriggeringControl = null;
		}

		private void MenuModelAddedHandler
			(
			MenuItem aMenuItem
			)
		{
			Add(aMenuItem);
		}

		private void MenuModelInsertedHandler
			(
			int aIndex,
			MenuItem aMenuItem
			)
		{
			Insert(aIndex, aMenuItem);
		}

		private void MenuModelBeforeRemovedHandler
			(
			MenuItem aMenuItem
			)
		{
			// Clears the hot state while the button can still be found by its item; the button
			// itself is removed in the after-removed handler.
			MenuItemButton menuItemButton = _PopupMenu.MenuItemButtons[aMenuItem];
			if (menuItemButton.IsHot)
			{
				menuItemButton.IsHot = false;
			}
		}

		private void MenuModelAfterRemovedHandler
			(
			MenuItem aMenuItem
			)
		{
			Remove(aMenuItem);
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
			// KeyNavigating is true only for the duration of the navigator move.
			_SideCarManager.KeyNavigating = true;
			_MenuNavigator.Down();
			_SideCarManager.KeyNavigating = false;
		}

		public void KeyNavigateUp()
		{
			_SideCarManager.KeyNavigating = true;
			_MenuNavigator.Up();
			_SideCarManager.KeyNavigating = false;
		}

		private void KeyNavigateRight()
		{
			// Right arrow only opens a side-car; with no current button, or one without a
			// side-car, nothing happens.
			if (_MenuNavigator.Current != null && _MenuNavigator.Current.MenuItem.HasSideCar)
			{
				_SideCarManager.ShowSideCar(_MenuNavigator.Current);
			}
		}

		private void KeyNavigateEnter()
		{
			// With no current button, Enter just closes the popup. With a side-car item it opens
			// the side-car and keeps the popup up.
			if (_MenuNavigator.Current != null)
			{
				if (_MenuNavigator.Current.MenuItem.HasSideCar)
				{
					_SideCarManager.ShowSideCar(_MenuNavigator.Current);
					return;
				}
				// The item is read before hiding, so the selection does not depend on the
				// navigator's state after the hide.
				MenuItem menuItem = _MenuNavigator.Current.MenuItem;
				_PopupOverlay.HidePopup(_Popup);
				menuItem.SelectItem();
				_Model.TriggeringControl = null;
				return;
			}
			else
			{
				_PopupOverlay.HidePopup(_Popup);
			}
		}

		private void KeyNavigateEsc()
		{
			_PopupOverlay.HidePopup(_Popup);
		}

		private void MenuItemImageChanged(MenuItem aMenuItem)
		{
			MenuItemButton menuItemButton = _PopupMenu.MenuItemButtons[aMenuItem];
			menuItemButton.CalculateBounds();
			_PopupMenu.CalculateSizeAndPosition();
			UpdateSize();
		}

		private void MenuItemVisibleChanged
			(
			MenuItem aMenuItem,
			bool aNewValue,
			bool aOldValue
			)
		{
			MenuItemButton menuItemButton = _PopupMenu.MenuItemButtons[aMenuItem];
			menuItemButton.Visible = aNewValue;
			_PopupMenu.CalculateSizeAndPosition(); 
			UpdateSize();
			_SideCarManager.MenuItemVisibleChanged(aMenuItem);
		}

		private void MenuItemTextChanged(MenuItem aMenuItem)
		{
			MenuItemButton menuItemButton = _PopupMenu.MenuItemButtons[aMenuItem];
			menuItemButton.CalculateBounds();
			_PopupMenu.CalculateSizeAndPosition();
			UpdateSize();
		}

		private void UpdateSize()
		{
			// BeginUpdate and EndUpdate bracket the location and size changes so they are applied
			// as one update.
			_Popup.BeginUpdate();
			// Places the menu inside the border. Worked example: with border 2 and menu 100 by 50,
			// the menu sits at (2,2) and the popup becomes 103 by 54 (width 100+2+2-1, height
			// 50+2*2). An empty menu gives an empty popup.
			_PopupMenu.Bounds.Location = new Point(_Style.BorderThickness, _Style.BorderThickness);
			if (_PopupMenu.Bounds.Size != Size.Empty)
			{
				Size size = new Size();
				size.Width = _PopupMenu.Bounds.Width + 
				             _Style.BorderThickness + 
				             _Style.BorderThickness - 1;
				size.Height = _PopupMenu.Bounds.Height + _Style.BorderThickness * 2;
				_Popup.Bounds.Size = size;
			}
			else
			{
				_Popup.Bounds.Size = Size.Empty;
			}
			_Popup.EndUpdate();
		}

		private void Add
			(
			MenuItem aMenuItem
			)
		{
			MenuItemButton menuItemButton = _PopupMenu.Add(aMenuItem);
			_ImageSensor.Add(aMenuItem);
			_VisibleSensor.Add(aMenuItem);
			_TextSensor.Add(aMenuItem);
			_ShortcutKeySensor.Add(aMenuItem);
			// The navigator receives the new button and is then sorted; Insert does the same, so
			// both paths end with the navigator sorted.
			_MenuNavigator.Add(menuItemButton);
			_MenuNavigator.Sort();
			_SideCarManager.Add(menuItemButton);
			UpdateSize();
		}

		private void Insert
			(
			int aIndex,
			MenuItem aMenuItem
			)
		{
			MenuItemButton menuItemButton = _PopupMenu.Insert(aIndex, aMenuItem);
			_ImageSensor.Add(aMenuItem);
			_VisibleSensor.Add(aMenuItem);
			_TextSensor.Add(aMenuItem);
			_ShortcutKeySensor.Add(aMenuItem);
			_MenuNavigator.Add(menuItemButton);
			_MenuNavigator.Sort();
			_SideCarManager.Add(menuItemButton);
			UpdateSize();
		}

		private void Remove
			(
			MenuItem aMenuItem
			)
		{
			MenuItemButton menuItemButton = _PopupMenu.Remove(aMenuItem);
			// The item leaves every sensor, so it no longer raises image, visibility, text or
			// shortcut-key changes into this controller.
			_ImageSensor.Remove(aMenuItem);
			_VisibleSensor.Remove(aMenuItem);
			_TextSensor.Remove(aMenuItem);
			_ShortcutKeySensor.Remove(aMenuItem);
			_MenuNavigator.Remove(menuItemButton);
			UpdateSize();
			_SideCarManager.Remove(menuItemButton);
		}

		public void AddControl
			(
			Control aControl
			)
		{
			_Controls.Add(aControl);
			PopupMenuTrigger popupMenuTrigger = new PopupMenuTrigger(aControl, _Popup);
			popupMenuTrigger.Armed += new PopupMenuTriggerArmedDelegate(PopupMenuTriggerArmedHandler);
			_Triggers.Add(popupMenuTrigger);
			// Only the first registered control that has a Form wires the overlay, popup blaster
			// and shortcut-key keyboard. A control without a Form is registered but wires nothing,
			// and a later control with a Form does the wiring.
			if (_PopupBlaster == null && aControl.Form != null)
			{
				_PopupBlaster = aControl.Form.PaintDeck.PopupBlaster;
				_PopupOverlay = aControl.Form.PopupOverlay;
				_PopupOverlay.Cycle.AfterShow += new PopupAfterShowDelegate(PopupOverlayPopupAfterShowHandler);
				_ShortcutKeyTriggerPool.Keyboard = aControl.Form.Keyboard;
			}
		}

		public void RemoveControl
			(
			Control aControl
			)
		{
			// The control must have been registered with AddControl; its trigger is found by
			// control.
			PopupMenuTrigger popupMenuTrigger = (PopupMenuTrigger) _Triggers[aControl];
			popupMenuTrigger.Armed -= new PopupMenuTriggerArmedDelegate(PopupMenuTriggerArmedHandler);
			// If the popup is currently shown from this control's trigger, it is hidden before
			// that trigger is switched off.
			if (_Popup.IsDisplayed && _Popup.Trigger == popupMenuTrigger)
			{
				_PopupOverlay.HidePopup(_Popup);
			}
			_Controls.Remove(aControl);
			popupMenuTrigger.Off();
			_Triggers.Remove(popupMenuTrigger);
			// With no controls left, everything is disconnected and the Form-derived references
			// are dropped, so the next control with a Form wires them again.
			if (_Controls.Count == 0)
			{
				Disconnect();
				if (_PopupOverlay != null)
				{
					_PopupOverlay.Cycle.AfterShow -= new PopupAfterShowDelegate(PopupOverlayPopupAfterShowHandler);
				}
				_PopupBlaster = null;
				_PopupOverlay = null;
				_ShortcutKeyTriggerPool.Keyboard = null;
			}
		}

		private void Disconnect()
		{
			_SideCarManager.Disconnect();
			// Runs from RemoveControl before _PopupOverlay is cleared, so a displayed popup can
			// still be hidden through the overlay.
			if (_Popup.IsDisplayed)
			{
				_PopupOverlay.HidePopup(_Popup);
			}
			_ImageSensor.Off();
			_VisibleSensor.Off();
			_TextSensor.Off();
			_ShortcutKeySensor.Off();
			foreach (Trigger trigger in _Triggers)
			{
				trigger.Off();
			}
			_ShortcutKeyTriggerPool.Keyboard = null;
			_PopupMenu.Disconnect();
			// Unsubscribes from the model with new delegates that equal the ones added in the
			// constructor, since they name the same method on the same instance.
			_Model.MenuItems.Added -= new MenuItemAddedDelegate(MenuModelAddedHandler);
			_Model.MenuItems.Inserted -= new MenuItemInsertedDelegate(MenuModelInsertedHandler);
			_Model.MenuItems.BeforeRemoved -= new MenuItemBeforeRemovedDelegate(MenuModelBeforeRemovedHandler);
			_Model.MenuItems.AfterRemoved -= new MenuItemAfterRemovedDelegate(MenuModelAfterRemovedHandler);
		}

		public void Show
			(
			Control aControl,
			Point aPoint
			)
		{
			// Location and shadow are updated before the trigger shows the popup. aControl must be
			// registered, because its trigger is looked up by control.
			_Popup.Bounds.Location = aPoint;
			if (_Popup.Shadow != null)
			{
				_Popup.Shadow.CalculateBounds();
			}
			PopupMenuTrigger popupMenuTrigger = (PopupMenuTrigger) _Triggers[aControl];
			popupMenuTrigger.Show();
		}

		public bool IsEmpty
		{
			get
			{
				// True when no controls are registered, regardless of how many menu items the
				// model holds.
				return _Controls.Count == 0;
			}
		}

		public PopupMenuPopup Popup
		{
			get
			{
				return _Popup;
			}
		}

		public PopupMenu PopupMenu
		{
			get
			{
				return _PopupMenu;
			}
		}

		public PopupMenuModel Model
		{
			get
			{
				return _Model;
			}
		}
	}
}
