/*
 * Model for a popup menu, built around one Menu created in the constructor. That menu is given its
 * own shortcut key pool, the event hub, and this model as the source of its triggering control.
 * TriggerBeforeDisplayed lets a subclass run first and then subscribers.
 */
using System.Windows.Forms;

namespace quavono
{
	public class PopupMenuModel : IMenuItemShortcutKeyPool, IAcceleratorPool, IGetTriggeringControl
	{
		private MenuItemShortcutKeyPool _ShortcutKeyPool;
		private Menu _Menu;
		/// <summary>
		/// Set by callers through TriggeringControl; it stays null until then.
		/// </summary>
		private Control _TriggeringControl;
		private MenuItemModelChangedEvents _MenuItemModelChangedEvents;

		public PopupMenuModel()
		{
			_MenuItemModelChangedEvents = new MenuItemModelChangedEvents();
			_ShortcutKeyPool = new MenuItemShortcutKeyPool();
			// The menu is wired right after it is created, before any caller can reach it through
			// MenuItems.
			_Menu = new Menu();
			((ISetShortcutKeyPool)_Menu).SetShortcutKeyPool(_ShortcutKeyPool);
			((ISetMenuItemModelChangedEvents)_Menu).SetMenuItemModelChangedEvents(_MenuItemModelChangedEvents);
			((ISetIGetTriggeringControl)_Menu).SetIGetTriggeringControl(this);
		}

		protected virtual void BeforeDisplay()
		{
		}

		private PopupMenuModelBeforeDisplayedDelegate _BeforeDisplayedDelegate;
		public event PopupMenuModelBeforeDisplayedDelegate BeforeDisplayed
		{
			add { _BeforeDisplayedDelegate = (PopupMenuModelBeforeDisplayedDelegate) Delegator.Add(_BeforeDisplayedDelegate, value); }
			remove { _BeforeDisplayedDelegate = (PopupMenuModelBeforeDisplayedDelegate) Delegator.Remove(_BeforeDisplayedDelegate, value); }
		}

		public MenuItemCollection MenuItems
		{
			get { return _Menu.MenuItems; }
		}

		public Control TriggeringControl
		{
			get { return _TriggeringControl; }
			set { _TriggeringControl = value; }
		}

		/// <summary>
		/// The virtual BeforeDisplay runs first; then subscribers to BeforeDisplayed receive this
		/// model.
		/// </summary>
		public void TriggerBeforeDisplayed()
		{
			BeforeDisplay();
			if (_BeforeDisplayedDelegate != null)
				_BeforeDisplayedDelegate(this);
		}

		/// <summary>
		/// These events forward to the single MenuItemModelChangedEvents object that the menu was
		/// given.
		/// </summary>
		public event MenuItemAddedDelegate MenuItemAdded
		{
			add { _MenuItemModelChangedEvents.Added += value; }
			remove { _MenuItemModelChangedEvents.Added -= value; }
		}

		public event MenuItemInsertedDelegate MenuItemInserted
		{
			add { _MenuItemModelChangedEvents.Inserted += value; }
			remove { _MenuItemModelChangedEvents.Inserted -= value; }
		}

		public event MenuItemBeforeRemovedDelegate MenuItemBeforeRemoved
		{
			add { _MenuItemModelChangedEvents.BeforeRemoved += value; }
			remove { _MenuItemModelChangedEvents.BeforeRemoved -= value; }
		}
		
		public event MenuItemAfterRemovedDelegate MenuItemAfterRemoved
		{
			add { _MenuItemModelChangedEvents.AfterRemoved += value; }
			remove { _MenuItemModelChangedEvents.AfterRemoved -= value; }
		}
		
		public event MenuItemSelectedDelegate MenuItemSelected
		{
			add { _MenuItemModelChangedEvents.Selected += value; }
			remove { _MenuItemModelChangedEvents.Selected -= value; }
		}

		#region IAcceleratorPool Members

		/// <summary>
		/// There is no separate accelerator pool here; the menu's own pool is returned.
		/// </summary>
		AcceleratorPool IAcceleratorPool.AcceleratorPool
		{
			get { return ((IAcceleratorPool)_Menu).AcceleratorPool; }
		}

		#endregion

		#region IMenuItemShortcutKeyPool Members

		MenuItemShortcutKeyPool IMenuItemShortcutKeyPool.ShortcutKeyPool
		{
			get { return _ShortcutKeyPool; }
		}

		#endregion
	}
}
