/*
 * Holds three pieces of popup-menu plumbing. PopupMenuControllerRegistry is a static map from menu
 * model types to controller types. Create picks a controller type for a control's model (exact
 * type, then a registered base type, then the default), reuses a controller already held for that
 * model type or builds one, and attaches the control; Remove detaches it and drops the controller
 * once it is empty. PopupMenuKeySensor relays key-down events for six keys as parameterless events
 * between On and Off. PopupMenuNavigator keeps the non-separator menu item buttons in order and
 * moves the current, locked-hot item up and down with wraparound, pushing it to a
 * HotControlSelector that On must supply first.
 */
namespace quavono {
	using System;
	using System.Collections;
	public sealed class PopupMenuControllerRegistry {
		/// <summary>
		/// Ordered list of model-to-controller pairings; Add does no checking, so duplicate pairs
		/// can coexist.
		/// </summary>
		private class PopupMenuControllerRegistrationCollection : CollectionBase {
			public void Add(PopupMenuControllerRegistration aPopupMenuControllerRegistration) {
				InnerList.Add(aPopupMenuControllerRegistration);
			}
			public void Remove(PopupMenuControllerRegistration aPopupMenuControllerRegistration) {
				InnerList.Remove(aPopupMenuControllerRegistration);
			}
			/// <summary>
			/// Returns the index of the first registration matching both types exactly, or -1. The
			/// loop stops without incrementing i once a match is found, so i is then the match's
			/// index.
			/// </summary>
			public int IndexOf(Type aModelType, Type aPopupMenuControllerType) {
				PopupMenuControllerRegistration popupMenuControllerRegistration = null;
				PopupMenuControllerRegistration registration;
				int i = 0;
				while (popupMenuControllerRegistration == null  &&  i < Count) {
					registration = this[i];
					if (registration.ModelType == aModelType  &&  registration.PopupMenuControllerType == aPopupMenuControllerType) {
						popupMenuControllerRegistration = registration;
					}
					else {
						i++;
					}
				}
				if (popupMenuControllerRegistration != null) {
					return i;
				}
				else {
					return -1;
				}
			}
			/// <summary>
			/// Prefers the first exact model type match. Failing that, it falls back to the
			/// last-listed registration whose model type is a base class of aModelType, however
			/// deep. Example: entries [A, B : A] and a query for C : B sees both as ancestors, so
			/// parentIndex ends at 1 (B); with entries [B, A] it also ends at 1, now A.
			/// IsSubclassOf ignores interfaces, so an interface registration is never matched this
			/// way.
			/// </summary>
			public int IndexOf(Type aModelType) {
				PopupMenuControllerRegistration popupMenuControllerRegistration = null;
				PopupMenuControllerRegistration registration;
				int parentIndex = -1;
				int i = 0;
				while (popupMenuControllerRegistration == null  &&  i < Count) {
					registration = this[i];
					if (registration.ModelType == aModelType) {
						popupMenuControllerRegistration = registration;
					}
					else {
						if (aModelType.IsSubclassOf(registration.ModelType)) {
							parentIndex = i;
						}
						i++;
					}
				}
				// Reached only when the scan found no exact match; i is then Count, so it is reset
				// to the remembered ancestor index.
				if (popupMenuControllerRegistration == null  &&  parentIndex != -1) {
						popupMenuControllerRegistration = this[parentIndex];
						i = parentIndex;
					}
				if (popupMenuControllerRegistration != null) {
					return i;
				}
				else {
					return -1;
				}
			}
			public PopupMenuControllerRegistration this[int aIndex] {
				get {
					return (PopupMenuControllerRegistration)InnerList[aIndex];
				}
			}
			/// <summary>
			/// Returns the registration from the type lookup, or null when neither an exact nor an
			/// ancestor registration exists.
			/// </summary>
			public PopupMenuControllerRegistration this[Type aModelType] {
				get {
					int index = IndexOf(aModelType);
					if (index != -1) {
						return this[index];
					}
					else {
						return null;
					}
				}
			}
		}
		private class PopupMenuControllerRegistration {
			private Type _ModelType;
			private Type _PopupMenuControllerType;
			public PopupMenuControllerRegistration(Type aModelType, Type aPopupMenuControllerType) {
					_ModelType = aModelType;
					_PopupMenuControllerType = aPopupMenuControllerType;
			}
			public Type ModelType {
				get {return _ModelType;}
			}
			public Type PopupMenuControllerType {
				get {return _PopupMenuControllerType;}
			}
		}
		/// <summary>
		/// Controller type Create uses when no registration matches; null until RegisterDefault is
		/// called.
		/// </summary>
		private static Type _Default;
		private static PopupMenuControllerRegistrationCollection _Registrations;
		/// <summary>
		/// Controllers currently in use, each added by Create and removed by Remove once it holds
		/// no controls.
		/// </summary>
		private static PopupMenuControllerCollection _Controllers;
		/// <summary>
		/// All members are static; the private constructor keeps the class from being instantiated.
		/// </summary>
		private PopupMenuControllerRegistry() {
		}
		static PopupMenuControllerRegistry() {
			_Registrations = new PopupMenuControllerRegistrationCollection();
			_Controllers = new PopupMenuControllerCollection();
		}
		/// <summary>
		/// Does not check that the controller type derives from PopupMenuController; a wrong type
		/// only fails later, at Create's cast.
		/// </summary>
		public static void Register(Type aModelType, Type aPopupMenuControllerType) {
			if (aModelType == null) {
				throw new Exception(typeof(PopupMenuControllerRegistry).FullName + ".Register: aModelType is null.");
			}
			if (aPopupMenuControllerType == null) {
				throw new Exception(typeof(PopupMenuControllerRegistry).FullName + ".Register: aPopupMenuControllerType is null.");
			}
			PopupMenuControllerRegistration registration = new PopupMenuControllerRegistration(aModelType, aPopupMenuControllerType);
			_Registrations.Add(registration);
		}
		public static void UnRegister(Type aModelType, Type aPopupMenuControllerType) {
			if (aModelType == null) {
				throw new Exception(typeof(PopupMenuControllerRegistry).FullName + ".UnRegister: aModelType is null");
			}
			if (aPopupMenuControllerType == null) {
				throw new Exception(typeof(PopupMenuControllerRegistry).FullName + ".UnRegister: aPopupMenuControllerType is null");
			}
			// Removes only the first exact pair; the base-type fallback is not used here, and a
			// missing pair throws.
			int index = _Registrations.IndexOf(aModelType, aPopupMenuControllerType);
			if (index == -1) {
				throw new Exception(typeof(PopupMenuControllerRegistry).FullName + String.Format(".UnRegister: PopupMenuController cannot be found: {0}", aPopupMenuControllerType.Name));
			}
			_Registrations.RemoveAt(index);
		}
		/// <summary>
		/// aControl and its PopupMenuModel must be non-null. If no registration matches the model's
		/// runtime type and RegisterDefault was never called, controllerType is null and
		/// Activator.CreateInstance throws.
		/// </summary>
		public static PopupMenuController Create(Control aControl) {
			PopupMenuControllerRegistration registration = _Registrations[aControl.PopupMenuModel.GetType()];
			Type controllerType;
			if (registration == null) {
				controllerType = _Default;
			}
			else {
				controllerType = registration.PopupMenuControllerType;
			}
			// A controller already held for this model type is reused, so the type chosen above
			// only matters when no controller for that model type exists yet.
			PopupMenuController controller = _Controllers[aControl.PopupMenuModel.GetType()];
			if (controller == null) {
				object[] constructorParams = new object[]{aControl.PopupMenuModel};
				// The chosen type needs a public constructor taking the model as its single
				// argument.
				controller = (PopupMenuController)Activator.CreateInstance(controllerType, constructorParams);
				_Controllers.Add(controller);
			}
			controller.AddControl(aControl);
			return controller;
		}
		/// <summary>
		/// Throws if no controller is held for the control's model type, so each call must pair
		/// with an earlier Create.
		/// </summary>
		public static void Remove(Control aControl) {
			PopupMenuController controller = _Controllers[aControl.PopupMenuModel.GetType()];
			if (controller == null) {
				throw new Exception(typeof(PopupMenuControllerRegistry).FullName + String.Format(".Register: PopupMenuController not found for {0}.", aControl.GetType().Name));
			}
			controller.RemoveControl(aControl);
			// Once the empty controller is dropped, the next Create for this model type builds a
			// fresh one and picks up any registration change made since.
			if (controller.IsEmpty) {
				_Controllers.Remove(controller);
			}
		}
		public static void RegisterDefault(Type aPopupMenuControllerType) {
			if (aPopupMenuControllerType == null) {
				throw new Exception(typeof(PopupMenuControllerRegistry).FullName + ".Register: aPopupMenuControllerType is null.");
			}
			// Accepts PopupMenuController itself or any subclass; unlike Register, this is checked
			// up front.
			if (aPopupMenuControllerType != typeof(PopupMenuController)  &&  !aPopupMenuControllerType.IsSubclassOf(typeof(PopupMenuController))) {
				throw new Exception(typeof(PopupMenuControllerRegistry).FullName + String.Format(".Register: {0} does not descend from {1}.", aPopupMenuControllerType.Name, typeof(PopupMenuController)));
			}
			_Default = aPopupMenuControllerType;
		}
		public static PopupMenuControllerCollection Controllers {
			get {return _Controllers;}
		}
	}
	/// <summary>
	/// Turns key-down events from one Keyboard's arrow, Enter and Esc keys into parameterless
	/// events for menu code; On starts relaying and Off stops it.
	/// </summary>
	public class PopupMenuKeySensor {
		private Keyboard _Keyboard;
		private PopupMenuKeySensorDelegate _DownArrowDelegate;
		private PopupMenuKeySensorDelegate _UpArrowDelegate;
		private PopupMenuKeySensorDelegate _RightArrowDelegate;
		private PopupMenuKeySensorDelegate _LeftArrowDelegate;
		private PopupMenuKeySensorDelegate _EnterDelegate;
		private PopupMenuKeySensorDelegate _EscDelegate;
		public PopupMenuKeySensor() {
		}
		/// <summary>
		/// Each subscription here has a matching removal in UnHookKeys; the two must stay in step
		/// or a handler keeps firing after Off.
		/// </summary>
		private void HookKeys() {
			_Keyboard.RightArrow.KeyDown += new KeyDownDelegate(RightKeyDownHandler);
			_Keyboard.LeftArrow.KeyDown += new KeyDownDelegate(LeftKeyDownHandler);
			_Keyboard.UpArrow.KeyDown += new KeyDownDelegate(UpArrowKeyDownHandler);
			_Keyboard.DownArrow.KeyDown += new KeyDownDelegate(DownArrowKeyDownHandler);
			_Keyboard.Esc.KeyDown += new KeyDownDelegate(EscKeyDownHandler);
			_Keyboard.Enter.KeyDown += new KeyDownDelegate(EnterKeyDownHandler);
		}
		private void UnHookKeys() {
			// A fresh delegate still removes the earlier subscription because delegates compare
			// equal by target and method.
			_Keyboard.RightArrow.KeyDown -= new KeyDownDelegate(RightKeyDownHandler); 
			_Keyboard.LeftArrow.KeyDown -= new KeyDownDelegate(LeftKeyDownHandler); 
			_Keyboard.UpArrow.KeyDown -= new KeyDownDelegate(UpArrowKeyDownHandler); 
			_Keyboard.DownArrow.KeyDown -= new KeyDownDelegate(DownArrowKeyDownHandler); 
			_Keyboard.Esc.KeyDown -= new KeyDownDelegate(EscKeyDownHandler);
			_Keyboard.Enter.KeyDown -= new KeyDownDelegate(EnterKeyDownHandler);
		}
		private void DownArrowKeyDownHandler(Key aKey) {
			TriggerDownArrow();
		}
		private void UpArrowKeyDownHandler(Key aKey) {
			TriggerUpArrow();
		}
		private void RightKeyDownHandler(Key aKey) {
			TriggerRightArrow();
		}
		private void LeftKeyDownHandler(Key aKey) {
			TriggerLeftArrow();
		}
		private void EnterKeyDownHandler(Key aKey) {
			TriggerEnter();
		}
		private void EscKeyDownHandler(Key aKey) {
			TriggerEsc();
		}
		/// <summary>
		/// On replaces _Keyboard without unhooking a previous one, so Off must be called before
		/// switching keyboards or the old keyboard keeps firing.
		/// </summary>
		public void On(Keyboard aKeyboard) {
			if (aKeyboard == null) {
				throw new Exception(GetType().FullName + String.Format(".On(): aKeyboard is null"));
			}
			_Keyboard = aKeyboard;
			HookKeys();
		}
		/// <summary>
		/// Must follow On: with no keyboard set, UnHookKeys dereferences a null _Keyboard.
		/// </summary>
		public void Off() {
			UnHookKeys();
			_Keyboard = null;
		}
		/// <summary>
		/// The backing delegate is null when nothing is subscribed, hence the check before
		/// invoking; every Trigger method follows this pattern.
		/// </summary>
		private void TriggerDownArrow() {
			if (_DownArrowDelegate != null) {
					_DownArrowDelegate();
				}
		}
		public event PopupMenuKeySensorDelegate DownArrow {
			add {
				// Custom accessors keep subscribers in the private field so the Trigger methods
				// can invoke them; removing a handler that was never added leaves the list
				// unchanged.
				_DownArrowDelegate = (PopupMenuKeySensorDelegate)Delegate.Combine(_DownArrowDelegate, value);
			}
			remove {
				_DownArrowDelegate = (PopupMenuKeySensorDelegate)Delegate.Remove(_DownArrowDelegate, value);
			}
		}
		private void TriggerUpArrow() {
			if (_UpArrowDelegate != null) {
					_UpArrowDelegate();
				}
		}
		public event PopupMenuKeySensorDelegate UpArrow {
			add {
				_UpArrowDelegate = (PopupMenuKeySensorDelegate)Delegate.Combine(_UpArrowDelegate, value);
			}
			remove {
				_UpArrowDelegate = (PopupMenuKeySensorDelegate)Delegate.Remove(_UpArrowDelegate, value);
			}
		}
		private void TriggerRightArrow() {
			if (_RightArrowDelegate != null) {
					_RightArrowDelegate();
				}
		}
		public event PopupMenuKeySensorDelegate RightArrow {
			add {
				_RightArrowDelegate = (PopupMenuKeySensorDelegate)Delegate.Combine(_RightArrowDelegate, value);
			}
			remove {
				_RightArrowDelegate = (PopupMenuKeySensorDelegate)Delegate.Remove(_RightArrowDelegate, value);
			}
		}
		private void TriggerLeftArrow() {
			if (_LeftArrowDelegate != null) {
					_LeftArrowDelegate();
				}
		}
		public event PopupMenuKeySensorDelegate LeftArrow {
			add {
				_LeftArrowDelegate = (PopupMenuKeySensorDelegate)Delegate.Combine(_LeftArrowDelegate, value);
			}
			remove {
				_LeftArrowDelegate = (PopupMenuKeySensorDelegate)Delegate.Remove(_LeftArrowDelegate, value);
			}
		}
		private void TriggerEnter() {
			if (_EnterDelegate != null) {
					_EnterDelegate();
				}
		}
		public event PopupMenuKeySensorDelegate Enter {
			add {
				_EnterDelegate = (PopupMenuKeySensorDelegate)Delegate.Combine(_EnterDelegate, value);
			}
			remove {
				_EnterDelegate = (PopupMenuKeySensorDelegate)Delegate.Remove(_EnterDelegate, value);
			}
		}
		private void TriggerEsc() {
			if (_EscDelegate != null) {
					_EscDelegate();
				}
		}
		public event PopupMenuKeySensorDelegate Esc {
			add {
				_EscDelegate = (PopupMenuKeySensorDelegate)Delegate.Combine(_EscDelegate, value);
			}
			remove {
				_EscDelegate = (PopupMenuKeySensorDelegate)Delegate.Remove(_EscDelegate, value);
			}
		}
	}
	/// <summary>
	/// Tracks which menu item button is current for keyboard navigation and keeps it in step with
	/// hovering. At most one item is kept locked hot, and it is _Current; the two flags mark
	/// changes the navigator makes itself so its button event handlers ignore them.
	/// </summary>
	public class PopupMenuNavigator {
		/// <summary>
		/// Navigable buttons in navigation order; separators are never stored.
		/// </summary>
		private MenuItemButtonCollection _MenuItemButtons;
		private MenuItemButton _Current;
		private HotControlSelector _HotControlSelector;
		/// <summary>
		/// True while CurrentToHot assigns the selector, so HotChanged events raised by that
		/// assignment do not touch _Current.
		/// </summary>
		private bool _SettingHotControl;
		/// <summary>
		/// True while the navigator itself sets a button's LockedHot, so
		/// MenuItemButtonLockedHotChangedHandler skips those changes.
		/// </summary>
		private bool _SettingLockedHot;
		/// <summary>
		/// Separators in the incoming list are skipped before Add, so they are neither listed nor
		/// subscribed to.
		/// </summary>
		public PopupMenuNavigator(MenuItemButtonCollection aMenuItemButtons) {
			_MenuItemButtons = new MenuItemButtonCollection();
			foreach (MenuItemButton current in aMenuItemButtons) {
				if (!(current is MenuItemButtonSeparator)) {
						this.Add(current);
					}
			}
		}
		/// <summary>
		/// Follows hovering: a button going cold stops being current unless it is locked hot; a
		/// non-separator going hot becomes current and the previous current loses its lock. The
		/// cast holds because only MenuItemButtons are subscribed.
		/// </summary>
		private void MenuItemButtonHotChangedHandler(Control aControl, bool aNewHot, bool aOldHot) {
			if (!_SettingHotControl) {
					if (aControl.IsCold && aControl == _Current && !_Current.LockedHot) {
							_Current = null;
						}
					if (aControl.IsHot && !(aControl is MenuItemButtonSeparator)) {
							if (_Current != null && aControl != _Current) {
									// The flag is set so clearing the old lock is not handled
									// again as an outside change.
									_SettingLockedHot = true;{
										_Current.LockedHot = false;
									}_SettingLockedHot = false;
								}
							_Current = (MenuItemButton)aControl;
						}
				}
		}
		/// <summary>
		/// Handles LockedHot changes made outside the navigator on a button other than the current
		/// one: a newly locked button becomes current and the previous current's lock is cleared,
		/// keeping a single locked item.
		/// </summary>
		private void MenuItemButtonLockedHotChangedHandler(MenuItemButton aMenuItemButton, bool aNewLockedHot, bool aOldLockedHot) {
			if (aMenuItemButton != _Current && !_SettingLockedHot) {
					_SettingLockedHot = true;{
						if (aNewLockedHot) {
							if (_Current != null && _Current.LockedHot) {
									_Current.LockedHot = false;
								}
							_Current = aMenuItemButton;
						}
						else {
							if (_Current == aMenuItemButton) {
									_Current = null;
								}
						}
					}_SettingLockedHot = false;
				}
		}
		/// <summary>
		/// try/finally clears the flag even if the selector's setter throws; otherwise every later
		/// HotChanged event would be ignored.
		/// </summary>
		private void CurrentToHot() {
			_SettingHotControl = true;
			try {
				_HotControlSelector.HotControl = _Current;
			}
			finally {
				_SettingHotControl = false;
			}
		}
		/// <summary>
		/// Requires On first. Unlocks the current item, steps forward with wraparound, locks the
		/// new item and makes it hot. Example: 3 items with current at 2 gives 3, which wraps to 0;
		/// with no current, IndexOf gives -1 and the first item is chosen.
		/// </summary>
		public void Down() {
			if (_HotControlSelector == null) {
				throw new Exception(this.GetType().FullName + ".NavigateDown(): No HotControlSelector assigned.");
			}
			if (_MenuItemButtons.Count > 0) {
				int index = _MenuItemButtons.IndexOf(_Current);
				if (index != -1) {
					_SettingLockedHot = true;{
						_Current.LockedHot = false;
					}_SettingLockedHot = false;
				}
				index++;
				if (index >= _MenuItemButtons.Count) {
						index = 0;
					}
				_Current = _MenuItemButtons[index];
				_SettingLockedHot = true;{
					_Current.LockedHot = true;
				}_SettingLockedHot = false;
				CurrentToHot();
			}
		}
		/// <summary>
		/// Mirror of Down: with 3 items and current at 0, index becomes -1 and wraps to 2; with no
		/// current, -1 becomes -2 and also wraps to the last item.
		/// </summary>
		public void Up() {
			if (_HotControlSelector == null) {
				throw new Exception(this.GetType().FullName + ".NavigateDown(): No HotControlSelector assigned.");
			}
			if (_MenuItemButtons.Count > 0) {
				int index = _MenuItemButtons.IndexOf(_Current);
				if (index != -1) {
					_SettingLockedHot = true;{
						_Current.LockedHot = false;
					}_SettingLockedHot = false;
				}
				index--;
				if (index < 0) {
						index = _MenuItemButtons.Count - 1;
					}
				_Current = _MenuItemButtons[index];
				_SettingLockedHot = true;{
					_Current.LockedHot = true;
				}_SettingLockedHot = false;
				CurrentToHot();
			}
		}
		/// <summary>
		/// Separators are subscribed to but kept out of the navigation list. Adding the same button
		/// twice subscribes its handlers twice.
		/// </summary>
		public void Add(MenuItemButton aMenuItemButton) {
			if (!(aMenuItemButton is MenuItemButtonSeparator)) {
					_MenuItemButtons.Add(aMenuItemButton);
				}
			aMenuItemButton.HotChanged += new ControlHotChangedDelegate(MenuItemButtonHotChangedHandler);
			aMenuItemButton.LockedHotChanged += new MenuItemButtonLockedHotChangedDelegate(MenuItemButtonLockedHotChangedHandler);
		}
		/// <summary>
		/// Unsubscribes both handlers; _Current is left as it is.
		/// </summary>
		public void Remove(MenuItemButton aMenuItemButton) {
			if (!(aMenuItemButton is MenuItemButtonSeparator)) {
					_MenuItemButtons.Remove(aMenuItemButton);
				}
			aMenuItemButton.HotChanged -= new ControlHotChangedDelegate(MenuItemButtonHotChangedHandler);
			aMenuItemButton.LockedHotChanged -= new MenuItemButtonLockedHotChangedDelegate(MenuItemButtonLockedHotChangedHandler);
		}
		/// <summary>
		/// Reorders the list with MenuItemButtonTopSorter, which sets the order Down and Up step
		/// through; _Current still refers to the same button.
		/// </summary>
		public void Sort() {
			_MenuItemButtons.Sort(new MenuItemButtonTopSorter());
		}
		/// <summary>
		/// Must precede Down, Up and setting Current, all of which use the selector.
		/// </summary>
		public void On(HotControlSelector aHotControlSelector) {
			if (aHotControlSelector == null) {
				throw new Exception(GetType().FullName + String.Format(".On(): aHotControlSelector is null"));
			}
			_HotControlSelector = aHotControlSelector;
		}
		/// <summary>
		/// Releases the current item's lock and clears the selector's hot control only if it still
		/// shows that item, so a hot control chosen elsewhere is left alone; then detaches from the
		/// selector.
		/// </summary>
		public void Off() {
			if (_Current != null) {
					_SettingLockedHot = true;{
						_Current.LockedHot = false;
					}_SettingLockedHot = false;
					if (_HotControlSelector.HotControl == _Current) {
							_HotControlSelector.HotControl = null;
						}
				}
			_Current = null;
			_HotControlSelector = null;
		}
		public MenuItemButton Current {
			get {return _Current;}
			// Pushes the value to the selector, null included, but changes no LockedHot flag,
			// unlike Down and Up; On must have been called.
			set {
				_Current = value;
				CurrentToHot();
			}
		}
	}
}
