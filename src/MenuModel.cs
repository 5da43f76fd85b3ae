/*
 * Holds a collection of menus and keeps two pools in step with it: an accelerator pool for the
 * menus and a shortcut key pool for their items. The MenuCollection's events drive the work.
 * Before an add or insert, the menu is checked for clashing keys. After it, the menu and each of
 * its items receive the shared shortcut key pool and event hub, and on removal they are detached
 * again. Item notices go through one MenuItemModelChangedEvents object, and the public MenuItem
 * events forward to it.
 */
using System;

namespace quavono
{
	public class MenuModel : IMenuItemShortcutKeyPool, IAcceleratorPool
	{
		private AcceleratorPool _AcceleratorPool;
		private MenuItemShortcutKeyPool _ShortcutKeyPool;
		private MenuCollection _Menus;
		private MenuItemModelChangedEvents _MenuItemModelChangedEvents;

		public MenuModel()
		{
			_AcceleratorPool = new AcceleratorPool();
			_ShortcutKeyPool = new MenuItemShortcutKeyPool();
			_MenuItemModelChangedEvents = new MenuItemModelChangedEvents();

			_Menus = new MenuCollection();
			_Menus.BeforeAdded += new MenuBeforeAddedDelegate(MenusBeforeAddedHandler);
			_Menus.Added += new MenuAddedDelegate(MenusAddedHandler);
			_Menus.Inserted += new MenuInsertedDelegate(MenusInsertedHandler);
			_Menus.BeforeInserted += new MenuBeforeInsertedDelegate(MenusBeforeInsertedHandler);
			_Menus.BeforeRemoved += new MenuBeforeRemovedDelegate(MenusBeforeRemovedHandler);
			_Menus.AfterRemoved += new MenuAfterRemovedDelegate(MenusAfterRemovedHandler);
		}

		/// <summary>
		/// Reports to GarbageCollectorLog when the runtime finalizes this model.
		/// </summary>
		~MenuModel()
		{
			GarbageCollectorLog.Collected(this);
		}

		/// <summary>
		/// Throws if the menu's accelerator is already registered, or if any item the iterator
		/// yields has a shortcut key already in the pool. Items are checked against the pool, which
		/// holds the keys of active items from menus already added.
		/// </summary>
		void ValidateMenu(Menu aMenu)
		{
			if (aMenu.Accelerator != null && _AcceleratorPool.Accelerators.Contains(aMenu.Accelerator))
				throw new Exception(this.GetType().FullName + string.Format(
					".ValidateMenu(): Menu {0} has duplicate accelerator {1}.",
					aMenu.Text, aMenu.Accelerator.KeyValue));

			if (_ShortcutKeyPool != null)
			{
				MenuItemIterator iterator = new MenuItemIterator(aMenu.MenuItems);
				while (iterator.Next())
				{
					if (iterator.Current.ShortcutKey != null && _ShortcutKeyPool.Contains(iterator.Current.ShortcutKey))
					{
						throw new Exception(this.GetType().FullName + string.Format(
							".ValidateMenu(): MenuItem {0} has duplicate shortcut key {1}.",
							iterator.Current.Text, iterator.Current.ShortcutKey.DisplayText));
					}
				}
			}
		}

		/// <summary>
		/// Validation runs in the before-add event, ahead of any registration done in
		/// MenusAddedHandler.
		/// </summary>
		void MenusBeforeAddedHandler( Menu aMenu )
		{
			ValidateMenu(aMenu);
		}
		
		/// <summary>
		/// Registers the menu's accelerator and gives the menu and each item the shared pool and
		/// event hub. Each item is then announced and added to the shortcut pool, which records it
		/// only if it is enabled, visible and has a key. MenuAdded is called last, once everything
		/// is wired.
		/// </summary>
		void MenusAddedHandler( Menu aMenu )
		{
			_AcceleratorPool.Add(aMenu);
			((ISetShortcutKeyPool)aMenu).SetShortcutKeyPool(_ShortcutKeyPool);
			((ISetMenuItemModelChangedEvents)aMenu).SetMenuItemModelChangedEvents(_MenuItemModelChangedEvents);

			MenuItemIterator iterator = new MenuItemIterator(aMenu.MenuItems);
			while (iterator.Next())
			{
				((ISetShortcutKeyPool)iterator.Current).SetShortcutKeyPool(_ShortcutKeyPool);
				((ISetMenuItemModelChangedEvents)iterator.Current).SetMenuItemModelChangedEvents(_MenuItemModelChangedEvents);
				_MenuItemModelChangedEvents.TriggerAdded(iterator.Current);
				_ShortcutKeyPool.Add(iterator.Current);
			}

			MenuAdded(aMenu);
		}

		/// <summary>
		/// Does the same wiring as MenusAddedHandler, but ends by calling MenuInserted with the
		/// index.
		/// </summary>
		void MenusInsertedHandler(int aIndex, Menu aMenu)
		{
			_AcceleratorPool.Add(aMenu);
			((ISetShortcutKeyPool)aMenu).SetShortcutKeyPool(_ShortcutKeyPool);
			((ISetMenuItemModelChangedEvents)aMenu).SetMenuItemModelChangedEvents(_MenuItemModelChangedEvents);

			MenuItemIterator iterator = new MenuItemIterator(aMenu.MenuItems);
			while (iterator.Next())
			{
				((ISetShortcutKeyPool)iterator.Current).SetShortcutKeyPool(_ShortcutKeyPool);
				((ISetMenuItemModelChangedEvents)iterator.Current).SetMenuItemModelChangedEvents(_MenuItemModelChangedEvents);
				_MenuItemModelChangedEvents.TriggerAdded(iterator.Current);
				_ShortcutKeyPool.Add(iterator.Current);
			}

			MenuInserted(aIndex, aMenu);
		}

		void MenusBeforeInsertedHandler(int aIndex, Menu aMenu)
		{
			ValidateMenu(aMenu);
		}

		void MenusBeforeRemovedHandler(Menu aMenu)
		{
		}

		/// <summary>
		/// BeforeRemoved is raised for every item while the menu and its items are still wired.
		/// Only after that are the accelerator and the pool and event references cleared,
		/// AfterRemoved raised, and each item taken out of the shortcut pool.
		/// </summary>
		void MenusAfterRemovedHandler( Menu aMenu )
		{
			MenuItemIterator iterator = new MenuItemIterator(aMenu.MenuItems);
			while (iterator.Next())
				_MenuItemModelChangedEvents.TriggerBeforeRemoved(iterator.Current);


			_AcceleratorPool.Remove(aMenu);
			((ISetShortcutKeyPool)aMenu).SetShortcutKeyPool(null);
			((ISetMenuItemModelChangedEvents)aMenu).SetMenuItemModelChangedEvents(null);

			iterator = new MenuItemIterator(aMenu.MenuItems);
			while (iterator.Next())
			{
				((ISetShortcutKeyPool)iterator.Current).SetShortcutKeyPool(null);
				((ISetMenuItemModelChangedEvents)iterator.Current).SetMenuItemModelChangedEvents(null);
				_MenuItemModelChangedEvents.TriggerAfterRemoved(iterator.Current);
				_ShortcutKeyPool.Remove(iterator.Current);
			}

			MenuRemoved(aMenu);
		}

		/// <summary>
		/// Overridable hooks with empty bodies, called after the menu and its items have been wired
		/// or unwired.
		/// </summary>
		protected virtual void MenuAdded(Menu aMenu)
		{
		}

		protected virtual void MenuInserted(int aIndex, Menu aMenu)
		{
		}

		protected virtual void MenuRemoved(Menu aMenu)
		{
		}

		public MenuCollection Menus
		{
			get { return _Menus; }
		}
		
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

		AcceleratorPool IAcceleratorPool.AcceleratorPool
		{
			get { return _AcceleratorPool; }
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
