/*
 * A single menu entry: it holds its text, check state, visibility, enabled flag, image, an
 * optional accelerator taken from the text and an optional shortcut key, and raises a change event
 * whenever one of these is assigned. Child entries live in a private Menu, and hooks on that
 * menu's item collection stop children from being added once a shortcut key is set. The shortcut
 * key setter in turn refuses a key while any child is visible. SelectItem works only on items
 * without children: it toggles the check state when AutoCheck is on and then raises selection
 * events, both its own and those on the shared MenuItemModelChangedEvents.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class MenuItem: IAcceleratorPool, ISetShortcutKeyPool, ISetMenuItemModelChangedEvents, ISetIGetTriggeringControl
	{
		// publically accessable props
		private Accelerator _Accelerator;
		private bool _AutoCheck;
		private bool _Checked;
		private bool _Enabled;
		private Images _Images;
		private ShortcutKey _ShortcutKey;
		private string _Text;
		/// <summary>
		/// The text with its first ampersand removed; it stays empty until a text is given.
		/// </summary>
		private string _PlainText;
		private bool _Visible;
		// delegates
		MenuItemAcceleratorChangedDelegate _AcceleratorChangedDelegate;
		MenuItemCheckedChangedDelegate _CheckedChangedDelegate;
		MenuItemAutoCheckChangedDelegate _AutoCheckChangedDelegate;
		MenuItemEnabledChangedDelegate _EnabledChangedDelegate;
		MenuItemImageChangedDelegate _ImageChangedDelegate;
		MenuItemSelectedDelegate _SelectedDelegate;
		MenuItemShortcutKeyChangedDelegate _ShortcutKeyChangedDelegate;
		MenuItemBeforeSideCarDisplayedDelegate _BeforeSideCarDisplayedDelegate;
		MenuItemTextChangedDelegate _TextChangedDelegate;
		MenuItemVisibleChangedDelegate _VisibleChangedDelegate;
		// privately accessable props
		private Menu _Menu;
		/// <summary>
		/// Supplied only through ISetMenuItemModelChangedEvents; SelectItem raises BeforeSelected
		/// and Selected on it.
		/// </summary>
		private MenuItemModelChangedEvents _MenuItemModelChangedEvents;
		private IGetTriggeringControl _IGetTriggeringControl;
		/// <summary>
		/// With this constructor Text stays null, PlainText is empty and there is no accelerator;
		/// the item starts enabled, visible and unchecked.
		/// </summary>
		public MenuItem()
		{
			_Enabled = true;
			_Visible = true;
			_Menu = new Menu();
			// Hooked before any child can be added, so the handlers can throw and veto every add
			// or insert on a shortcut-key item.
			_Menu.MenuItems.BeforeAdded += new MenuItemBeforeAddedDelegate(MenuItemsBeforeAddedHandler);
			_Menu.MenuItems.BeforeInserted += new MenuItemBeforeInsertedDelegate(MenuItemsBeforeInsertedHandler);
			_Images = new Images();
			_Images.Changed += new ImagesChangedDelegate(ImagesChangedHandler);
			_PlainText = string.Empty;
		}
		public MenuItem(string aText): this()
		{
			_Text = aText;
			// This raises AcceleratorChanged, but no handler can be attached yet because the
			// delegate field is only set through the event accessors.
			CreateAccelerator();
		}
		public MenuItem(string aText, Image aImage): this(aText)
		{
			_Images.Image = aImage;
		}
		/// <summary>
		/// Fields are set directly, so no CheckedChanged or AutoCheckChanged event is raised.
		/// </summary>
		public MenuItem(string aText, bool aChecked): this(aText)
		{
			_Checked = aChecked;
			_AutoCheck = true;
		}
		public MenuItem(string aText, ShortcutKey aShortcutKey): this(aText)
		{
			_ShortcutKey = aShortcutKey;
		}
		public MenuItem(string aText, ShortcutKey aShortcutKey, Image aImage): this(aText, aImage)
		{
			_ShortcutKey = aShortcutKey;
		}
		/// <summary>
		/// Only the first ampersand is taken out of PlainText: "Save &amp;As" gives "Save As", and
		/// "A&amp;&amp;B" gives "A&amp;B"; the Accelerator is built from the full text.
		/// </summary>
		private void CreateAccelerator()
		{
			Accelerator oldAccelerator = _Accelerator;
			_Accelerator = null;
			int amp = _Text.IndexOf("&");
			if (amp != -1)
			{
				_Accelerator = new Accelerator(_Text);
				_PlainText = _Text.Substring(0, amp);
				_PlainText += _Text.Substring(amp+1);
			}
			else
			{
				_PlainText = _Text;
			}
			// Raised on every call, even when the old and new accelerators are both null.
			TriggerAcceleratorChanged(this, _Accelerator, oldAccelerator);
		}
		private void ImagesChangedHandler()
		{
			TriggerImageChanged();
		}
		/// <summary>
		/// Throwing here aborts the collection's Add before the item is stored.
		/// </summary>
		private void MenuItemsBeforeAddedHandler(MenuItem aMenuItem)
		{
			if (HasShortcutKey)
			{
				throw new System.Exception(this.GetType().FullName + string.Format(".MenuItemsBeforeAddedHandler(): {0} {1} has shortcut key defined and cannot have child menu items.", this.GetType().Name, _Text));
			}
		}
		private void MenuItemsBeforeInsertedHandler(int aIndex, MenuItem aMenuItem)
		{
			if (HasShortcutKey)
			{
				throw new System.Exception(this.GetType().FullName + string.Format(".MenuItemsBeforeInsertedHandler(): {0} {1} has shortcut key defined and cannot have child menu items.", this.GetType().Name, _Text));
			}
		}
		/// <summary>
		/// Empty hook for subclasses; SelectItem calls it after BeforeSelected and before the
		/// Selected events.
		/// </summary>
		virtual protected void Select()
		{
		}
		/// <summary>
		/// Items with children do nothing here. For a leaf, the order is: toggle Checked and raise
		/// CheckedChanged when AutoCheck is on, then model BeforeSelected, Select, this item's
		/// Selected, and finally model Selected.
		/// </summary>
		public void SelectItem()
		{
			if (_Menu.MenuItems.Count == 0)
			{
				if (_AutoCheck)
				{
					_Checked = !_Checked;
					TriggerCheckedChanged();
				}
				_MenuItemModelChangedEvents.TriggerBeforeSelected(this);
				Select();
				TriggerSelected();
				_MenuItemModelChangedEvents.TriggerSelected(this);
			}
		}
		public bool AutoCheck
		{
			get
			{
				return _AutoCheck;
			}
			set
			{
				_AutoCheck = value;
				TriggerMenuItemAutoCheckChanged(this);
			}
		}
		public Accelerator Accelerator
		{
			get
			{
				return _Accelerator;
			}
		}
		public bool Checked
		{
			get
			{
				return _Checked;
			}
			set
			{
				// CheckedChanged is raised on every assignment, even when the value is unchanged.
				_Checked = value;
				TriggerCheckedChanged();
			}
		}
		public bool Enabled
		{
			get
			{
				return _Enabled;
			}
			set
			{
				// Passes the new and old values, and raises the event even when they are equal;
				// Visible works the same way.
				bool oldValue = _Enabled;
				_Enabled = value;
				TriggerEnabledChanged(_Enabled, oldValue);
			}
		}
		public bool HasAccelerator
		{
			get
			{
				return (_Accelerator != null);
			}
		}
		public bool HasImage
		{
			get
			{
				return (_Images.Image != null);
			}
		}
		/// <summary>
		/// True only when at least one child is visible, so an item whose children are all hidden
		/// counts as having none; the loop stops at the first visible child.
		/// </summary>
		public bool HasSideCar
		{
			get
			{
				bool hasSideCar = false;
				for (int i = 0; (!hasSideCar) && (i < _Menu.MenuItems.Count); i++)
				{
					MenuItem mi = _Menu.MenuItems[i];
					hasSideCar = mi.Visible;
				}
				return hasSideCar;
			}
		}
		public bool HasShortcutKey
		{
			get
			{
				return (_ShortcutKey != null);
			}
		}
		public Image Image
		{
			get
			{
				return _Images.Image;
			}
			set
			{
				_Images.Image = value;
			}
		}
		public Images GeneratedImages
		{
			get
			{
				return _Images;
			}
		}
		public MenuItemCollection MenuItems
		{
			get
			{
				return _Menu.MenuItems;
			}
		}
		public ShortcutKey ShortcutKey
		{
			set
			{
				// Clearing the key with null is always allowed; setting one fails only while
				// HasSideCar is true.
				if (value != null)
				{
					if (HasSideCar)
					{
						throw new System.Exception(this.GetType().FullName + string.Format(".set_ShortcutKey(): {0} {1} has child menu items and cannot have shortcut key.", this.GetType().Name, _Text));
					}
				}
				ShortcutKey oldShortcutKey = _ShortcutKey;
				_ShortcutKey = value;
				TriggerShortcutKeyChanged(this, _ShortcutKey, oldShortcutKey);
			}
			get
			{
				return _ShortcutKey;
			}
		}
		public string Text
		{
			set
			{
				// The accelerator and PlainText are rebuilt, and AcceleratorChanged is raised,
				// before TextChanged fires.
				_Text = value;
				CreateAccelerator();
				TriggerTextChanged();
			}
			get
			{
				return _Text;
			}
		}
		public string PlainText
		{
			get
			{
				return _PlainText;
			}
		}
		public Control TriggeringControl
		{
			get
			{
				// Null until a provider is set through ISetIGetTriggeringControl.
				return _IGetTriggeringControl != null ? _IGetTriggeringControl.TriggeringControl: null;
			}
		}
		public bool Visible
		{
			set
			{
				bool oldValue = _Visible;
				_Visible = value;
				TriggerVisibleChanged(_Visible, oldValue);
			}
			get
			{
				return _Visible;
			}
		}
		protected void TriggerAcceleratorChanged(MenuItem aMenuItem, Accelerator aNewAccelerator, Accelerator aOldAccelerator)
		{
			if (_AcceleratorChangedDelegate != null)
			{
				_AcceleratorChangedDelegate(aMenuItem, aNewAccelerator, aOldAccelerator);
			}
		}
		public event MenuItemAcceleratorChangedDelegate AcceleratorChanged
		{
			add
			{
				_AcceleratorChangedDelegate = (MenuItemAcceleratorChangedDelegate)Delegator.Add(_AcceleratorChangedDelegate, value);
			}
			remove
			{
				_AcceleratorChangedDelegate = (MenuItemAcceleratorChangedDelegate)Delegator.Remove(_AcceleratorChangedDelegate, value);
			}
		}
		protected void TriggerSelected()
		{
			if (_SelectedDelegate != null)
			{
				_SelectedDelegate(this);
			}
		}
		public event MenuItemSelectedDelegate Selected
		{
			add
			{
				_SelectedDelegate = (MenuItemSelectedDelegate)Delegator.Add(_SelectedDelegate, value);
			}
			remove
			{
				_SelectedDelegate = (MenuItemSelectedDelegate)Delegator.Remove(_SelectedDelegate, value);
			}
		}
		/// <summary>
		/// Public, unlike the other Trigger methods, so code outside the item raises this event.
		/// </summary>
		public void TriggerBeforeSideCarDisplayed()
		{
			if (_BeforeSideCarDisplayedDelegate != null)
			{
				_BeforeSideCarDisplayedDelegate(this);
			}
		}
		public event MenuItemBeforeSideCarDisplayedDelegate BeforeSideCarDisplayed
		{
			add
			{
				_BeforeSideCarDisplayedDelegate = (MenuItemBeforeSideCarDisplayedDelegate)Delegator.Add(_BeforeSideCarDisplayedDelegate, value);
			}
			remove
			{
				_BeforeSideCarDisplayedDelegate = (MenuItemBeforeSideCarDisplayedDelegate)Delegator.Remove(_BeforeSideCarDisplayedDelegate, value);
			}
		}
		protected void TriggerMenuItemAutoCheckChanged(MenuItem aMenuItem)
		{
			if (_AutoCheckChangedDelegate != null)
			{
				_AutoCheckChangedDelegate(aMenuItem);
			}
		}
		public event MenuItemAutoCheckChangedDelegate AutoCheckChanged
		{
			add
			{
				_AutoCheckChangedDelegate = (MenuItemAutoCheckChangedDelegate)Delegator.Add(_AutoCheckChangedDelegate, value);
			}
			remove
			{
				_AutoCheckChangedDelegate = (MenuItemAutoCheckChangedDelegate)Delegator.Remove(_AutoCheckChangedDelegate, value);
			}
		}
		protected void TriggerCheckedChanged()
		{
			if (_CheckedChangedDelegate != null)
			{
				_CheckedChangedDelegate(this);
			}

		}
		public event MenuItemCheckedChangedDelegate CheckedChanged
		{
			add
			{
				_CheckedChangedDelegate = (MenuItemCheckedChangedDelegate)Delegator.Add(_CheckedChangedDelegate, value);
			}
			remove
			{
				_CheckedChangedDelegate = (MenuItemCheckedChangedDelegate)Delegator.Remove(_CheckedChangedDelegate, value);
			}
		}
		protected void TriggerEnabledChanged(bool aNewValue, bool aOldValue)
		{
			if (_EnabledChangedDelegate != null)
			{
				_EnabledChangedDelegate(this, aNewValue, aOldValue);
			}
		}
		public event MenuItemEnabledChangedDelegate EnabledChanged
		{
			add
			{
				_EnabledChangedDelegate = (MenuItemEnabledChangedDelegate)Delegator.Add(_EnabledChangedDelegate, value);
			}
			remove
			{
				_EnabledChangedDelegate = (MenuItemEnabledChangedDelegate)Delegator.Remove(_EnabledChangedDelegate, value);
			}
		}
		protected void TriggerImageChanged()
		{
			if (_ImageChangedDelegate != null)
			{
				_ImageChangedDelegate(this);
			}
		}
		public event MenuItemImageChangedDelegate ImageChanged
		{
			add
			{
				_ImageChangedDelegate = (MenuItemImageChangedDelegate)Delegator.Add(_ImageChangedDelegate, value);
			}
			remove
			{
				_ImageChangedDelegate = (MenuItemImageChangedDelegate)Delegator.Remove(_ImageChangedDelegate, value);
			}
		}
		protected void TriggerTextChanged()
		{
			if (_TextChangedDelegate != null)
			{
				_TextChangedDelegate(this);
			}
		}
		public event MenuItemTextChangedDelegate TextChanged
		{
			add
			{
				_TextChangedDelegate = (MenuItemTextChangedDelegate)Delegator.Add(_TextChangedDelegate, value);
			}
			remove
			{
				_TextChangedDelegate = (MenuItemTextChangedDelegate)Delegator.Remove(_TextChangedDelegate, value);
			}
		}
		protected void TriggerShortcutKeyChanged(MenuItem aMenuItem, ShortcutKey aNewShortcutKey, ShortcutKey aOldShortcutKey)
		{
			if (_ShortcutKeyChangedDelegate != null)
			{
				_ShortcutKeyChangedDelegate(aMenuItem, aNewShortcutKey, aOldShortcutKey);
			}
		}
		public event MenuItemShortcutKeyChangedDelegate ShortcutKeyChanged
		{
			add
			{
				_ShortcutKeyChangedDelegate = (MenuItemShortcutKeyChangedDelegate)Delegator.Add(_ShortcutKeyChangedDelegate, value);
			}
			remove
			{
				_ShortcutKeyChangedDelegate = (MenuItemShortcutKeyChangedDelegate)Delegator.Remove(_ShortcutKeyChangedDelegate, value);
			}
		}
		protected void TriggerVisibleChanged(bool aNewValue, bool aOldValue)
		{
			if (_VisibleChangedDelegate != null)
			{
				_VisibleChangedDelegate(this, aNewValue, aOldValue);
			}
		}
		public event MenuItemVisibleChangedDelegate VisibleChanged
		{
			add
			{
				_VisibleChangedDelegate = (MenuItemVisibleChangedDelegate)Delegator.Add(_VisibleChangedDelegate, value);
			}
			remove
			{
				_VisibleChangedDelegate = (MenuItemVisibleChangedDelegate)Delegator.Remove(_VisibleChangedDelegate, value);
			}
		}
	
		#region Interface IAcceleratorPool implementation
		/// <summary>
		/// Delegates to the child Menu's pool.
		/// </summary>
		AcceleratorPool IAcceleratorPool.AcceleratorPool
		{
			get
			{
				return ((IAcceleratorPool)_Menu).AcceleratorPool;
			}
		}
		#endregion
	
		#region Interface ISetShortcutKeyPool implementation
		void ISetShortcutKeyPool.SetShortcutKeyPool(MenuItemShortcutKeyPool aShortcutKeyPool)
		{
			((ISetShortcutKeyPool)_Menu).SetShortcutKeyPool(aShortcutKeyPool);
		}
		#endregion

		#region Interface ISetMenuItemModelChangedEvents
		/// <summary>
		/// The same events object is kept for SelectItem and also handed down to the child Menu.
		/// </summary>
		void ISetMenuItemModelChangedEvents.SetMenuItemModelChangedEvents(MenuItemModelChangedEvents aMenuItemModelChangedEvents)
		{
			_MenuItemModelChangedEvents = aMenuItemModelChangedEvents;
			((ISetMenuItemModelChangedEvents)_Menu).SetMenuItemModelChangedEvents(aMenuItemModelChangedEvents);
		}
		#endregion

		#region Interface ISetIGetTriggeringControl
		void ISetIGetTriggeringControl.SetIGetTriggeringControl(IGetTriggeringControl aIGetTriggeringControl)
		{
			_IGetTriggeringControl = aIGetTriggeringControl;
		}
		#endregion
	}
}
