/*
 * Keeps one MenuItemShortcutKeyTrigger for each shortcut-key menu item in the pool, but only while
 * a Keyboard is assigned; each trigger is bound to that keyboard, and its activation is passed on
 * through this pool's Activated event. Assigning Keyboard tears down the existing triggers and
 * rebuilds them from the pool's ShortcutKeyMenuItems. After that, the pool's Added and Removed
 * events keep the set in step. With no keyboard, add and remove notifications are ignored, because
 * the next keyboard assignment rebuilds the whole set from the pool anyway.
 */
namespace quavono
{
	public class MenuItemShortcutKeyTriggerPool
	{
		private MenuItemShortcutKeyPool _ShortcutKeyPool;
		private MenuItemShortcutKeyTriggerCollection _ShortcutKeyTriggers;
		private MenuItemShortcutKeyTriggerActivatedDelegate _ActivatedDelegate;
		private Keyboard _Keyboard;

		public MenuItemShortcutKeyTriggerPool(MenuItemShortcutKeyPool aShortcutKeyPool)
		{
			_ShortcutKeyPool = aShortcutKeyPool;
			_ShortcutKeyPool.Added += new ShortcutKeyAddedDelegate(ShortcutKeyAddedHandler);
			_ShortcutKeyPool.Removed += new ShortcutKeyRemovedDelegate(ShortcutKeyRemovedHandler);
			_ShortcutKeyTriggers = new MenuItemShortcutKeyTriggerCollection();
		}

		public event MenuItemShortcutKeyTriggerActivatedDelegate Activated
		{
			add
			{
				_ActivatedDelegate = (MenuItemShortcutKeyTriggerActivatedDelegate) Delegator.Add(_ActivatedDelegate, value);
			}
			remove
			{
				_ActivatedDelegate = (MenuItemShortcutKeyTriggerActivatedDelegate) Delegator.Remove(_ActivatedDelegate, value);
			}
		}

		/// <summary>
		/// Throws for any trigger that is not a MenuItemShortcutKeyTrigger, so subscribers to
		/// Activated always receive the menu-item subtype together with its MenuItem.
		/// </summary>
		private void ShortcutKeyTriggerActivatedHandler(ShortcutKeyTrigger aShortcutKeyTrigger)
		{
			if (!(aShortcutKeyTrigger is MenuItemShortcutKeyTrigger))
			{
				throw new System.Exception(GetType().FullName + string.Format( ".ShortcutKeyTriggerPoolActivatedHandler(): {0} is not a {1}." , aShortcutKeyTrigger.GetType().Name , typeof(MenuItemShortcutKeyTrigger).Name));
			}
			MenuItemShortcutKeyTrigger menuItemShortcutKeyTrigger = (MenuItemShortcutKeyTrigger) aShortcutKeyTrigger;
			TriggerActivated(menuItemShortcutKeyTrigger);
		}

		private void AddShortcutKeyTriggers()
		{
			foreach (MenuItem menuItem in _ShortcutKeyPool.ShortcutKeyMenuItems)
			{
				MenuItemShortcutKeyTrigger menuItemShortcutKeyTrigger = new MenuItemShortcutKeyTrigger(menuItem);
				menuItemShortcutKeyTrigger.Keyboard = _Keyboard;
				menuItemShortcutKeyTrigger.Activated += new ShortcutKeyTriggerActivatedDelegate(ShortcutKeyTriggerActivatedHandler);
				_ShortcutKeyTriggers.Add(menuItemShortcutKeyTrigger);
			}
		}

		private void RemoveShortcutKeyTriggers()
		{
			// Each trigger loses both its handler and its keyboard before the collection is
			// cleared, so a discarded trigger cannot raise Activated into this pool.
			foreach (ShortcutKeyTrigger shortcutKeyTrigger in _ShortcutKeyTriggers)
			{
				shortcutKeyTrigger.Activated -= new ShortcutKeyTriggerActivatedDelegate(ShortcutKeyTriggerActivatedHandler);
				shortcutKeyTrigger.Keyboard = null;
			}
			_ShortcutKeyTriggers.Clear();
		}

		private void ShortcutKeyAddedHandler(MenuItem aMenuItem)
		{
			// Without a keyboard no trigger is built; the item is still in the pool, so
			// AddShortcutKeyTriggers picks it up when a keyboard is assigned.
			if (_Keyboard != null)
			{
				MenuItemShortcutKeyTrigger menuItemShortcutKeyTrigger = new MenuItemShortcutKeyTrigger(aMenuItem);
				menuItemShortcutKeyTrigger.Keyboard = _Keyboard;
				menuItemShortcutKeyTrigger.Activated += new ShortcutKeyTriggerActivatedDelegate(ShortcutKeyTriggerActivatedHandler);
				_ShortcutKeyTriggers.Add(menuItemShortcutKeyTrigger);
			}
		}

		private void ShortcutKeyRemovedHandler(MenuItem aMenuItem)
		{
			if (_Keyboard != null)
			{
				// Looks the trigger up by its menu item; while a keyboard is set, every pool item
				// received a trigger either in AddShortcutKeyTriggers or in the added handler.
				MenuItemShortcutKeyTrigger menuItemShortcutKeyTrigger = _ShortcutKeyTriggers[aMenuItem];
				menuItemShortcutKeyTrigger.Keyboard = null;
				menuItemShortcutKeyTrigger.Activated -= new ShortcutKeyTriggerActivatedDelegate(ShortcutKeyTriggerActivatedHandler);
				_ShortcutKeyTriggers.Remove(menuItemShortcutKeyTrigger);
			}
		}

		public Keyboard Keyboard
		{
			get
			{
				return _Keyboard;
			}
			set
			{
				// Replacing one keyboard with another first removes every trigger so none stays
				// bound to the old keyboard, then rebuilds them for the new one. Assigning null
				// only removes, and assigning a keyboard over null only adds.
				if (_Keyboard != null)
				{
					RemoveShortcutKeyTriggers();
				}
				_Keyboard = value;
				if (_Keyboard != null)
				{
					AddShortcutKeyTriggers();
				}
			}
		}

		/// <summary>
		/// Raises Activated for the given trigger; it does nothing when there are no subscribers.
		/// </summary>
		public void TriggerActivated(MenuItemShortcutKeyTrigger aMenuItemShortcutKeyTrigger)
		{
			if (_ActivatedDelegate != null)
			{
				_ActivatedDelegate(aMenuItemShortcutKeyTrigger);
			}
		}
	}
}
