/*
 * Tracks which menu items currently hold a shortcut key, keeping a list of those items and a
 * parallel collection of their keys. An item counts only while it has a key and is both enabled
 * and visible. Add and Remove subscribe to and unsubscribe from each item's key, enabled and
 * visible change events. Those handlers then move the item and its key into or out of the two
 * collections. Every entry raises Added and every exit raises Removed for listeners.
 */
using System;

namespace quavono
{
	public class MenuItemShortcutKeyPool
	{
		MenuItemCollection _ShortcutKeyMenuItems;
		ShortcutKeyCollection _ShortcutKeys;

		public MenuItemShortcutKeyPool()
		{
			_ShortcutKeyMenuItems = new MenuItemCollection();
			_ShortcutKeys = new ShortcutKeyCollection();
		}

		/// <summary>
		/// Runs when an item's key changes, but only for an item that is enabled and visible. The
		/// old key and the item leave the pool first, then the new key and the item enter, so a
		/// change from one key to another raises Removed and then Added. A disabled or hidden item
		/// is ignored here.
		/// </summary>
		void MenuItemShortcutKeyChangedHandler(MenuItem aMenuItem, ShortcutKey aNewShortcutKey, ShortcutKey aOldShortcutKey)
		{
			if (aMenuItem.Enabled && aMenuItem.Visible)
			{
				if (aOldShortcutKey != null)
				{
					_ShortcutKeyMenuItems.Remove(aMenuItem);
					_ShortcutKeys.Remove(aOldShortcutKey);
					TriggerRemoved(aMenuItem);
				}

				if (aNewShortcutKey != null)
				{
					_ShortcutKeyMenuItems.Add(aMenuItem);
					_ShortcutKeys.Add(aNewShortcutKey);
					TriggerAdded(aMenuItem);
				}
			}
		}

		void MenuItemEnabledChangedHandler(MenuItem aMenuItem, bool aNewValue, bool aOldValue)
		{
			MenuItemActiveChanged(aMenuItem);
		}

        void MenuItemVisibleChangedHandler(MenuItem aMenuItem, bool aNewValue, bool aOldValue)
		{
			MenuItemActiveChanged(aMenuItem);
		}

		/// <summary>
		/// Shared by the enabled and visible handlers, it rereads the item's current state. If the
		/// item is now active and its key is already in the pool, it throws before changing
		/// anything. Otherwise it adds or removes the item and its key.
		/// </summary>
		void MenuItemActiveChanged(MenuItem aMenuItem)
		{
			if (aMenuItem.ShortcutKey != null)
			{
				if (aMenuItem.Enabled && aMenuItem.Visible)
				{
					if (_ShortcutKeys.Contains(aMenuItem.ShortcutKey))
					{
						throw new Exception(this.GetType().FullName + string.Format(
							".MenuItemActiveChanged(): {0} {1} has duplicate ShortcutKey {2}.",
							aMenuItem.GetType().Name, aMenuItem.Text, aMenuItem.ShortcutKey.DisplayText));
					}

					_ShortcutKeyMenuItems.Add(aMenuItem);
					_ShortcutKeys.Add(aMenuItem.ShortcutKey);
					TriggerAdded(aMenuItem);
				}
				else
				{
					_ShortcutKeyMenuItems.Remove(aMenuItem);
					_ShortcutKeys.Remove(aMenuItem.ShortcutKey);
					TriggerRemoved(aMenuItem);
				}
			}
		}

		public void Add(MenuItem aMenuItem)
		{	
			aMenuItem.ShortcutKeyChanged += new MenuItemShortcutKeyChangedDelegate(MenuItemShortcutKeyChangedHandler);
			aMenuItem.EnabledChanged += new MenuItemEnabledChangedDelegate(MenuItemEnabledChangedHandler);
			aMenuItem.VisibleChanged += new MenuItemVisibleChangedDelegate(MenuItemVisibleChangedHandler);

			// An item with no key, or one that is disabled or hidden, is only subscribed here; it
			// can join the pool later through the handlers.
			if (aMenuItem.ShortcutKey != null)
			{
				if (aMenuItem.Enabled && aMenuItem.Visible)
				{
					_ShortcutKeyMenuItems.Add(aMenuItem);
					_ShortcutKeys.Add(aMenuItem.ShortcutKey);
					TriggerAdded(aMenuItem);
				}
			}
		}

		public void Remove(MenuItem aMenuItem)
		{
			aMenuItem.ShortcutKeyChanged -= MenuItemShortcutKeyChangedHandler;
			aMenuItem.EnabledChanged -= MenuItemEnabledChangedHandler;
			aMenuItem.VisibleChanged -= MenuItemVisibleChangedHandler;

			if (aMenuItem.ShortcutKey != null)
			{
				if (aMenuItem.Enabled && aMenuItem.Visible)
				{
					_ShortcutKeyMenuItems.Remove(aMenuItem);
					_ShortcutKeys.Remove(aMenuItem.ShortcutKey);
					TriggerRemoved(aMenuItem);
				}
			}
		}

        public bool Contains(ShortcutKey aShortcutKey)
		{
			return _ShortcutKeys.Contains(aShortcutKey);
		}


		public MenuItemCollection ShortcutKeyMenuItems
		{
			get { return _ShortcutKeyMenuItems; }
		}

		void TriggerAdded(MenuItem aMenuItem)
		{
			if (_AddedDelegate != null)
				_AddedDelegate(aMenuItem);
		}

		private ShortcutKeyAddedDelegate _AddedDelegate;
		public event ShortcutKeyAddedDelegate Added
		{
			add { _AddedDelegate = (ShortcutKeyAddedDelegate) Delegator.Add(_AddedDelegate, value); }
			remove { _AddedDelegate = (ShortcutKeyAddedDelegate) Delegator.Remove(_AddedDelegate, value); }
		}

		void TriggerRemoved(MenuItem aMenuItem)
		{
			if (_RemovedDelegate != null)
				_RemovedDelegate(aMenuItem);
		}

		private ShortcutKeyRemovedDelegate _RemovedDelegate;
		public event ShortcutKeyRemovedDelegate Removed
		{
			add { _RemovedDelegate = (ShortcutKeyRemovedDelegate) Delegator.Add(_RemovedDelegate, value); }
			remove { _RemovedDelegate = (ShortcutKeyRemovedDelegate) Delegator.Remove(_RemovedDelegate, value); }
		}
	}
}
