/*
 * Links a menu item to a ShortcutKeyTrigger built from that item's key, and keeps such triggers in
 * a list that can be searched by menu item. The trigger reads ShortcutKey once, when the base
 * constructor is called, and keeps the item for lookup. The collection refuses duplicate instances
 * on Add and throws on Remove of an absent one. Find and the MenuItem indexer return the first
 * trigger for an item, or null.
 */
using System;
using System.Windows.Forms;
namespace quavono
{
	public class MenuItemShortcutKeyTrigger : ShortcutKeyTrigger
	{
		private MenuItem _MenuItem;

		/// <summary>
		/// A null aMenuItem throws NullReferenceException while the base argument is evaluated,
		/// before _MenuItem is set.
		/// </summary>
		public MenuItemShortcutKeyTrigger(MenuItem aMenuItem) : base(aMenuItem.ShortcutKey)
		{
			_MenuItem = aMenuItem;
		}

		public MenuItem MenuItem
		{
			get { return _MenuItem; }
		}
	}

	public class MenuItemShortcutKeyTriggerCollection : System.Collections.CollectionBase
	{
		public void Add(MenuItemShortcutKeyTrigger aShortcutKeyTrigger)
		{
			if (this.InnerList.Contains(aShortcutKeyTrigger))
			{
				throw new Exception(GetType().FullName + String.Format(".Add(): {0} already in collection.", aShortcutKeyTrigger.GetType().Name));
			}
			this.InnerList.Add(aShortcutKeyTrigger);
		}

		public MenuItemShortcutKeyTrigger Find(MenuItem aMenuItem)
		{
			int index = this.IndexOf(aMenuItem);
			if (index != -1)
			{
				return this[index];
			}
			return null;
		}

		public int IndexOf(MenuItem aMenuItem)
		{
			int result = -1;
			int currIndex = 0;
			// The checks run in the opposite order from the sensor collections, but the result is
			// the same: the first matching index, or -1.
			while ((currIndex < this.Count) && (result == -1))
			{
				MenuItemShortcutKeyTrigger currMenuItemShortcutKeyTrigger = this[currIndex];
				if (currMenuItemShortcutKeyTrigger.MenuItem == aMenuItem)
				{
					result = currIndex;
				}
				else
				{
					currIndex ++;
				}
			}
			return result;
		}

		public void Remove(MenuItemShortcutKeyTrigger aShortcutKeyTrigger)
		{
			if (!this.InnerList.Contains(aShortcutKeyTrigger))
			{
				throw new Exception(GetType().FullName + String.Format(".Remove(): {0} not in collection.", aShortcutKeyTrigger.GetType().Name));
			}
			this.InnerList.Remove(aShortcutKeyTrigger);
		}

		public MenuItemShortcutKeyTrigger this[int aIndex]
		{
			get { return (MenuItemShortcutKeyTrigger)this.InnerList[aIndex]; }
		}

		public MenuItemShortcutKeyTrigger this[MenuItem aMenuItem]
		{
			get { return this.Find(aMenuItem); }
		}
	}
}
