/*
 * An ordered list of menu item buttons. It raises Added after Add or Insert and Removed after
 * Remove. Add throws for a button already present and Remove throws for one that is absent.
 * Buttons can be found by their MenuItem reference or by the key value of their accelerator, with
 * -1 or null meaning not found.
 */
using System;
using System.Collections;

namespace quavono
{
	public class MenuItemButtonCollection : CollectionBase
	{
		private MenuItemButtonAddedDelegate _AddedDelegate;
		private MenuItemButtonRemovedDelegate _RemovedDelegate;

		public void Add(MenuItemButton aMenuItemButton)
		{
			if (InnerList.Contains(aMenuItemButton))
				throw new Exception(GetType().FullName + 
					String.Format(".Add(): {0} already in collection.", aMenuItemButton.GetType().Name));
			InnerList.Add(aMenuItemButton);
			TriggerAdded(aMenuItemButton);
		}

		public MenuItemButton Find(MenuItem aMenuItem)
		{
			int index = IndexOf(aMenuItem);
			if (index != -1)
				return this[index];
			return null;
		}

		public MenuItemButton Find(Accelerator aAccelerator)
		{
			int index = IndexOf(aAccelerator);
			if (index != -1)
				return this[index];
			return null;
		}

		public int IndexOf(MenuItem aMenuItem)
		{
			int result = -1;
			int i = 0;
			while (result == -1 && i < Count)
			{
				MenuItemButton menuItemButton = this[i];
				if (menuItemButton.MenuItem == aMenuItem)
					result = i;
				else
					i++;
			}
			return result;
		}

		public int IndexOf(Accelerator aAccelerator)
		{
			int result = -1;
			int i = 0;
			while (result == -1 && i < Count)
			{
				MenuItemButton menuItemButton = this[i];
				// Buttons whose item has no accelerator are skipped. The match compares KeyValue,
				// not references, so two different accelerator objects with the same key match.
				// aAccelerator must not be null, and a button whose MenuItem was cleared by
				// Disconnect throws here.
				Accelerator accelerator = menuItemButton.MenuItem.Accelerator;
				if (accelerator != null && accelerator.KeyValue == aAccelerator.KeyValue)
					result = i;
				else
					i++;
			}
			return result;
		}

		public int IndexOf(MenuItemButton aMenuItemButton)
		{
			return InnerList.IndexOf(aMenuItemButton);
		}

		public void Insert(int aIndex, MenuItemButton aMenuItemButton)
		{
			// Insert does no duplicate check but still raises Added.
			InnerList.Insert(aIndex, aMenuItemButton);
			TriggerAdded(aMenuItemButton);
		}

		public void Remove(MenuItemButton aMenuItemButton)
		{
			if (!InnerList.Contains(aMenuItemButton))
				throw new Exception(GetType().FullName +
					String.Format(".Remove(): {0} not in collection.", aMenuItemButton.GetType().Name));
			InnerList.Remove(aMenuItemButton);
			TriggerRemoved(aMenuItemButton);
		}

		public void Sort(IComparer aIComparer)
		{
			// Reorders the list in place without raising Added or Removed.
			InnerList.Sort(aIComparer);
		}

		public bool Contains(MenuItem aMenuItem)
		{
			return !(IndexOf(aMenuItem) == -1);
		}

		/// <summary>
		/// A shallow copy that holds the same button instances; its own Added and Removed start
		/// with no handlers, so these Add calls notify no one.
		/// </summary>
		public MenuItemButtonCollection Clone()
		{
			MenuItemButtonCollection result = new MenuItemButtonCollection();
			MenuItemButton menuItemButton;

			foreach (object item in this)
			{
				menuItemButton = (MenuItemButton)item;
				result.Add(menuItemButton);
			}

			return result;
		}

		public MenuItemButton this[int aIndex]
		{
			get
			{
				return (MenuItemButton)InnerList[aIndex];
			}
		}

		public MenuItemButton this[MenuItem aMenuItem]
		{
			get
			{
				return Find(aMenuItem);
			}
		}

		public MenuItemButton this[Accelerator aAccelerator]
		{
			get
			{
				return Find(aAccelerator);
			}
		}

		protected void TriggerAdded(MenuItemButton aMenuItemButton)
		{
			// Handlers run synchronously after the list has changed, so they see the new contents.
			if (_AddedDelegate != null)
				_AddedDelegate(aMenuItemButton);
		}

		public event MenuItemButtonAddedDelegate Added
		{
			add
			{
				_AddedDelegate = (MenuItemButtonAddedDelegate)Delegator.Add(_AddedDelegate, value);
			}
			remove
			{
				_AddedDelegate = (MenuItemButtonAddedDelegate)Delegator.Remove(_AddedDelegate, value);
			}
		}

		protected void TriggerRemoved(MenuItemButton aMenuItemButton)
		{
			if (_RemovedDelegate != null)
				_RemovedDelegate(aMenuItemButton);
		}

		public event MenuItemButtonRemovedDelegate Removed
		{
			add
			{
				_RemovedDelegate = (MenuItemButtonRemovedDelegate)Delegator.Add(_RemovedDelegate, value);
			}
			remove
			{
				_RemovedDelegate = (MenuItemButtonRemovedDelegate)Delegator.Remove(_RemovedDelegate, value);
			}
		}
	}
}
