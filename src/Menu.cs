/*
 * Models one top-level menu: its caption text, an accelerator taken from an ampersand in that
 * text, enabled and visible flags, and a collection of menu items. The menu subscribes to its item
 * collection's events and uses them to keep its accelerator pool, the shared shortcut key pool and
 * the shared model-changed events in step with the items, handing those shared references down to
 * each item it is given. The owner supplies the shortcut key pool, the model-changed events and
 * the triggering-control source through explicit interface setters. Property changes are reported
 * through events with new and old values.
 */
namespace quavono
{
	using System;
	using System.Windows.Forms;
	

	/// <summary>
	/// The setter interfaces only store the reference they receive; the menu passes those
	/// references on to items as they are added or inserted.
	/// </summary>
	public class Menu : IAcceleratorPool, ISetShortcutKeyPool, ISetMenuItemModelChangedEvents, ISetIGetTriggeringControl
	{
		#region Fields
		
		Accelerator					_Accelerator;
		bool						_Enabled;
		bool						_Visible;
		string						_Text;
		/// <summary>
		/// Text with its first ampersand removed, for display without the accelerator marker.
		/// </summary>
		string						_PlainText;
		MenuItemCollection			_MenuItems;
		/// <summary>
		/// Holds the accelerators of this menu's direct items and is checked in the before-add and
		/// before-insert handlers to reject duplicate accelerators.
		/// </summary>
		AcceleratorPool				_AcceleratorPool;
		/// <summary>
		/// Shared with the items and set from outside; while null, shortcut keys are neither
		/// checked nor registered.
		/// </summary>
		MenuItemShortcutKeyPool		_ShortcutKeyPool;
		/// <summary>
		/// While null, the added and removed handlers skip their whole walk through an item's
		/// subtree, so those items get no shared references and no events are raised.
		/// </summary>
		MenuItemModelChangedEvents	_MenuItemModelChangedEvents;		
		IGetTriggeringControl		_IGetTriggeringControl;

		MenuAcceleratorChangedDelegate	_MenuAcceleratorChangedDelegate;
		MenuBeforeDisplayedDelegate		_BeforeDisplayedDelegate;
		MenuEnabledChangedDelegate		_MenuEnabledChangedDelegate;
		MenuTextChangedDelegate			_MenuTextChangedDelegate;
		MenuVisibleChangedDelegate		_VisibleChangedDelegate;
		#endregion Fields

		#region Constructors

		/// <summary>
		/// CreateAccelerator is not called here, but "New Menu" has no ampersand, so the result
		/// matches: no accelerator and PlainText equal to Text.
		/// </summary>
		public Menu() {
			_Text = "New Menu";
			_PlainText = _Text;
			_Enabled = true;
			_Visible = true;
			_AcceleratorPool = new AcceleratorPool();
			_MenuItems = new MenuItemCollection();
			// These handlers are what keep the pools and shared references current as items go in
			// and out of MenuItems.
			_MenuItems.BeforeAdded += new MenuItemBeforeAddedDelegate(MenuItemsBeforeAddedHandler);
			_MenuItems.Added += new MenuItemAddedDelegate(MenuItemsAddedHandler);
			_MenuItems.Inserted += new MenuItemInsertedDelegate(MenuItemsInsertedHandler);
			_MenuItems.BeforeInserted += new MenuItemBeforeInsertedDelegate(MenuItemsBeforeInsertedHandler);
			_MenuItems.BeforeRemoved += new MenuItemBeforeRemovedDelegate(MenuItemsBeforeRemovedHandler);
			_MenuItems.AfterRemoved += new MenuItemAfterRemovedDelegate(MenuItemsAfterRemovedHandler);
		}

		/// <summary>
		/// CreateAccelerator runs before the pool and collection exist, which works because it uses
		/// neither; a null aText throws at its IndexOf call.
		/// </summary>
		public Menu(string aText) {
			_Text = aText;
			_Enabled = true;
			_Visible = true;
			CreateAccelerator();
			_AcceleratorPool = new AcceleratorPool();
			_MenuItems = new MenuItemCollection();
			_MenuItems.BeforeAdded += new MenuItemBeforeAddedDelegate(MenuItemsBeforeAddedHandler);
			_MenuItems.Added += new MenuItemAddedDelegate(MenuItemsAddedHandler);
			_MenuItems.Inserted += new MenuItemInsertedDelegate(MenuItemsInsertedHandler);
			_MenuItems.BeforeInserted += new MenuItemBeforeInsertedDelegate(MenuItemsBeforeInsertedHandler);
			_MenuItems.BeforeRemoved += new MenuItemBeforeRemovedDelegate(MenuItemsBeforeRemovedHandler);
			_MenuItems.AfterRemoved += new MenuItemAfterRemovedDelegate(MenuItemsAfterRemovedHandler);
		}
		#endregion Constructors

		#region Methods

		/// <summary>
		/// Rebuilds the accelerator and plain text from _Text. For "Save &amp;As" the index is 5,
		/// so PlainText is "Save " + "As" = "Save As"; for "&amp;File" it is "" + "File". Only the
		/// first ampersand is removed, so "A&amp;&amp;B" gives "A&amp;B".
		/// </summary>
		void CreateAccelerator() {
			Accelerator oldAccelerator = _Accelerator;
			_Accelerator = null;
			int ampersandIndex = _Text.IndexOf("&");
			if (ampersandIndex != -1) {
				_Accelerator = new Accelerator(_Text);
				_PlainText = _Text.Substring(0, ampersandIndex);
				_PlainText += _Text.Substring(ampersandIndex + 1);
			} else {
				_PlainText = _Text;
			}
			// Raised on every call, even when both old and new accelerators are null.
			TriggerAcceleratorChanged(_Accelerator, oldAccelerator);
		}

		/// <summary>
		/// Raised before an item is added; the exception it throws stops the add. The shortcut key
		/// check runs only once a pool has been set.
		/// </summary>
		void MenuItemsBeforeAddedHandler(MenuItem aMenuItem) {
			if (aMenuItem.Accelerator != null && _AcceleratorPool.Accelerators.Contains(aMenuItem.Accelerator)) {
				throw new Exception(this.GetType().FullName + String.Format(".Add(): MenuItem {0} has duplicate accelerator {1}.", aMenuItem.Text, aMenuItem.Accelerator.KeyValue));
			}
			if (aMenuItem.ShortcutKey != null && _ShortcutKeyPool != null && _ShortcutKeyPool.Contains(aMenuItem.ShortcutKey)) {
				throw new Exception(this.GetType().FullName + String.Format(".Add(): MenuItem {0} has duplicate shortcut key {1}.", aMenuItem.Text, aMenuItem.ShortcutKey.DisplayText));
			}
		}

		/// <summary>
		/// Only the added item itself goes into the accelerator pool, not its descendants. Each
		/// item the iterator yields from aMenuItem is wired to the shared references before
		/// TriggerAdded, so listeners see an item that is already wired.
		/// </summary>
		void MenuItemsAddedHandler(MenuItem aMenuItem) {
			_AcceleratorPool.Add(aMenuItem);
			if (_MenuItemModelChangedEvents != null) {
				MenuItemIterator iterator = new MenuItemIterator(aMenuItem);
				while (iterator.Next()) {
					((ISetShortcutKeyPool) iterator.Current).SetShortcutKeyPool(_ShortcutKeyPool);
					((ISetMenuItemModelChangedEvents) iterator.Current).SetMenuItemModelChangedEvents(_MenuItemModelChangedEvents);
					((ISetIGetTriggeringControl) iterator.Current).SetIGetTriggeringControl(_IGetTriggeringControl);
					_MenuItemModelChangedEvents.TriggerAdded(iterator.Current);
					if (_ShortcutKeyPool != null) {
						_ShortcutKeyPool.Add(iterator.Current);
					}
				}
			}
		}

		/// <summary>
		/// Unlike the added handler, this registers the item's shortcut key and wires the item
		/// itself even when no model-changed events are set.
		/// </summary>
		void MenuItemsInsertedHandler(int aIndex, MenuItem aMenuItem) {
			_AcceleratorPool.Add(aMenuItem);
			if (_ShortcutKeyPool != null) {
				_ShortcutKeyPool.Add(aMenuItem);
			}
			((ISetShortcutKeyPool) aMenuItem).SetShortcutKeyPool(_ShortcutKeyPool);
			((ISetMenuItemModelChangedEvents) aMenuItem).SetMenuItemModelChangedEvents(_MenuItemModelChangedEvents);
			((ISetIGetTriggeringControl) aMenuItem).SetIGetTriggeringControl(_IGetTriggeringControl);
			// The inserted item gets TriggerInserted with its index; the items yielded from its
			// MenuItems then get TriggerAdded, without an index.
			if (_MenuItemModelChangedEvents != null) {
				_MenuItemModelChangedEvents.TriggerInserted(aIndex, aMenuItem);
				MenuItemIterator iterator = new MenuItemIterator(aMenuItem.MenuItems);
				while (iterator.Next()) {
					((ISetShortcutKeyPool) iterator.Current).SetShortcutKeyPool(_ShortcutKeyPool);
					((ISetMenuItemModelChangedEvents) iterator.Current).SetMenuItemModelChangedEvents(_MenuItemModelChangedEvents);
					((ISetIGetTriggeringControl) iterator.Current).SetIGetTriggeringControl(_IGetTriggeringControl);
					_MenuItemModelChangedEvents.TriggerAdded(iterator.Current);
					if (_ShortcutKeyPool != null) {
						_ShortcutKeyPool.Add(iterator.Current);
					}
				}
			}
		}

		/// <summary>
		/// Same duplicate checks as the before-add handler, with the message naming Insert.
		/// </summary>
		void MenuItemsBeforeInsertedHandler(int aIndex, MenuItem aMenuItem) {
			if (aMenuItem.Accelerator != null && _AcceleratorPool.Accelerators.Contains(aMenuItem.Accelerator)) {
				throw new Exception(this.GetType().FullName + String.Format(".Insert(): MenuItem {0} has duplicate accelerator {1}.", aMenuItem.Text, aMenuItem.Accelerator.KeyValue));
			}
			if (aMenuItem.ShortcutKey != null && _ShortcutKeyPool != null && _ShortcutKeyPool.Contains(aMenuItem.ShortcutKey)) {
				throw new Exception(this.GetType().FullName + String.Format(".Insert(): MenuItem {0} has duplicate shortcut key {1}.", aMenuItem.Text, aMenuItem.ShortcutKey.DisplayText));
			}
		}

		/// <summary>
		/// Raises BeforeRemoved for each item the iterator yields, while they are still attached
		/// and wired.
		/// </summary>
		void MenuItemsBeforeRemovedHandler(MenuItem aMenuItem) {
			if (_MenuItemModelChangedEvents != null) {
				MenuItemIterator iterator = new MenuItemIterator(aMenuItem);
				while (iterator.Next()) {
					_MenuItemModelChangedEvents.TriggerBeforeRemoved(iterator.Current);
				}
			}
		}

		/// <summary>
		/// Takes the item out of the accelerator pool, then for each item yielded raises
		/// AfterRemoved, drops its shortcut key and clears its shared references, so a detached
		/// subtree keeps no link to this menu's pools.
		/// </summary>
		void MenuItemsAfterRemovedHandler(MenuItem aMenuItem) {
			_AcceleratorPool.Remove(aMenuItem);
			if (_MenuItemModelChangedEvents != null) {
				MenuItemIterator iterator = new MenuItemIterator(aMenuItem);
				while (iterator.Next()) {
					_MenuItemModelChangedEvents.TriggerAfterRemoved(iterator.Current);
					if (_ShortcutKeyPool != null) {
						_ShortcutKeyPool.Remove(iterator.Current);
					}
					((ISetShortcutKeyPool) iterator.Current).SetShortcutKeyPool(null);
					((ISetMenuItemModelChangedEvents) iterator.Current).SetMenuItemModelChangedEvents(null);
					((ISetIGetTriggeringControl) iterator.Current).SetIGetTriggeringControl(null);
				}
			}
		}
		#endregion Methods

		#region Properties

		public Accelerator Accelerator {
			get {return _Accelerator;}
		}

		public bool Enabled {
			get {return _Enabled;}
			// EnabledChanged fires on every set, including when the value does not change.
			set {
				bool oldValue = _Enabled;
				_Enabled = value;
				TriggerEnabledChanged(_Enabled, oldValue);
			}
		}

		public bool HasAccelerator {
			get {return _Accelerator != null;}
		}

		public bool HasMenu {
			// True only when at least one item counts as visible, not merely when the collection
			// holds items.
			get {return _MenuItems.VisibleCount > 0;}
		}

		public MenuItemCollection MenuItems {
			get {return _MenuItems;}
		}

		public string PlainText {
			get {return _PlainText;}
		}

		public string Text {
			get {return _Text;}
			// The accelerator is rebuilt first, so AcceleratorChanged fires before TextChanged and
			// handlers of either see the new PlainText.
			set {
				_Text = value;
				CreateAccelerator();
				TriggerMenuTextChanged(this);
			}
		}

		public bool Visible {
			get {return _Visible;}
			set {
				// As with Enabled, VisibleChanged fires even when the value stays the same.
				bool oldValue = _Visible;
				_Visible = value;
				TriggerVisibleChanged(_Visible, oldValue);
			}
		}
		#endregion Properties

		#region Delegate Methods

		/// <summary>
		/// The null check covers the case with no subscribers.
		/// </summary>
		protected void TriggerAcceleratorChanged(Accelerator aNewAccelerator, Accelerator aOldAccelerator) {
			if (_MenuAcceleratorChangedDelegate != null) {
				_MenuAcceleratorChangedDelegate(this, aNewAccelerator, aOldAccelerator);
			}
		}

		public event MenuAcceleratorChangedDelegate AcceleratorChanged {
			add {_MenuAcceleratorChangedDelegate = (MenuAcceleratorChangedDelegate) Delegator.Add(_MenuAcceleratorChangedDelegate, value);}
			remove {_MenuAcceleratorChangedDelegate = (MenuAcceleratorChangedDelegate) Delegator.Remove(_MenuAcceleratorChangedDelegate, value);}
		}
		
		/// <summary>
		/// Public so that whatever shows the menu can raise BeforeDisplayed just before displaying
		/// it.
		/// </summary>
		public void TriggerBeforeDisplayed() {
			if (_BeforeDisplayedDelegate != null) {
				_BeforeDisplayedDelegate(this);
			}
		}

		public event MenuBeforeDisplayedDelegate BeforeDisplayed {
			add {_BeforeDisplayedDelegate = (MenuBeforeDisplayedDelegate) Delegator.Add(_BeforeDisplayedDelegate, value);}
			remove {_BeforeDisplayedDelegate = (MenuBeforeDisplayedDelegate) Delegator.Remove(_BeforeDisplayedDelegate, value);}
		}

		protected void TriggerEnabledChanged(bool aNewValue, bool aOldValue) {
			if (_MenuEnabledChangedDelegate != null) {
				_MenuEnabledChangedDelegate(this, aNewValue, aOldValue);
			}
		}

		public event MenuEnabledChangedDelegate EnabledChanged {
			add {_MenuEnabledChangedDelegate = (MenuEnabledChangedDelegate) Delegator.Add(_MenuEnabledChangedDelegate, value);}
			remove {_MenuEnabledChangedDelegate = (MenuEnabledChangedDelegate) Delegator.Remove(_MenuEnabledChangedDelegate, value);}
		}

		protected void TriggerMenuTextChanged(Menu aMenu) {
			if (_MenuTextChangedDelegate != null) {
				_MenuTextChangedDelegate(aMenu);
			}
		}

		public event MenuTextChangedDelegate TextChanged {
			add {_MenuTextChangedDelegate = (MenuTextChangedDelegate) Delegator.Add(_MenuTextChangedDelegate, value);}
			remove {_MenuTextChangedDelegate = (MenuTextChangedDelegate) Delegator.Remove(_MenuTextChangedDelegate, value);}
		}

		protected void TriggerVisibleChanged(bool aNewValue, bool aOldValue) {
			if (_VisibleChangedDelegate != null) {
				_VisibleChangedDelegate(this, aNewValue, aOldValue);
			}
		}

		public event MenuVisibleChangedDelegate VisibleChanged {
			add {_VisibleChangedDelegate = (MenuVisibleChangedDelegate) Delegator.Add(_VisibleChangedDelegate, value);}
			remove {_VisibleChangedDelegate = (MenuVisibleChangedDelegate) Delegator.Remove(_VisibleChangedDelegate, value);}
		}
		#endregion Delegate Methods

		// IAcceleratorPool properties

		AcceleratorPool IAcceleratorPool.AcceleratorPool {
			get {return _AcceleratorPool;}
		}

		// ISetShortcutKeyPool methods

		void ISetShortcutKeyPool.SetShortcutKeyPool(MenuItemShortcutKeyPool aShortcutKeyPool) {
			// Items already in MenuItems keep the pool they had; only items added or inserted
			// after this call get the new one.
			_ShortcutKeyPool = aShortcutKeyPool;
		}

		// ISetMenuItemModelChangedEvents methods

		void ISetMenuItemModelChangedEvents.SetMenuItemModelChangedEvents(MenuItemModelChangedEvents aMenuItemModelChangedEvents) {
			// As with the shortcut key pool, only items added or inserted later get this
			// reference.
			_MenuItemModelChangedEvents = aMenuItemModelChangedEvents;
		}

		// ISetIGetTriggeringControl methods

		void ISetIGetTriggeringControl.SetIGetTriggeringControl(IGetTriggeringControl aIGetTriggeringControl) {
			// Passed on to each item as it is added or inserted.
			_IGetTriggeringControl = aIGetTriggeringControl;
		}
	}
}
