/*
 * A typed, duplicate-free list of menu items that raises an event before and after each add,
 * insert and removal. A Before handler that throws stops the change before the list is touched.
 * Lookups go by item, exact runtime type or exact text, and always return the first match.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace quavono
{
	public class MenuItemCollection: System.Collections.CollectionBase
	{
		private MenuItemBeforeAddedDelegate _BeforeAddedDelegate;
		private MenuItemAddedDelegate _AddedDelegate;
		private MenuItemBeforeInsertedDelegate _BeforeInsertedDelegate;
		private MenuItemInsertedDelegate _InsertedDelegate;
		private MenuItemBeforeRemovedDelegate _BeforeRemovedDelegate;
		private MenuItemAfterRemovedDelegate _AfterRemovedDelegate;

		/// <summary>
		/// These overrides fire only when removal goes through CollectionBase's own paths, such as
		/// RemoveAt or IList.Remove; the Remove method below works on InnerList directly and raises
		/// the same events itself.
		/// </summary>
		protected override void OnRemove(int aIndex, Object aValue)
		{
			TriggerBeforeRemoved((MenuItem)aValue);
			base.OnRemove(aIndex, aValue);
		}
		protected override void OnRemoveComplete(int aIndex, Object aValue)
		{
			base.OnRemoveComplete(aIndex, aValue);
			TriggerAfterRemoved((MenuItem)aValue);
		}
		/// <summary>
		/// Duplicates are found with ArrayList.Contains, which compares with Equals; MenuItem does
		/// not override it, so the check compares references.
		/// </summary>
		public void Add(MenuItem aMenuItem)
		{
			if (InnerList.Contains(aMenuItem))
			{
				throw new System.Exception(this.GetType().FullName + string.Format(".Add(): {0} {1} already in collection.", aMenuItem.GetType().Name, aMenuItem.Text));
			}
			// A handler that throws here leaves the list unchanged. Writing to InnerList skips
			// CollectionBase's OnInsert hooks, so only these events fire.
			TriggerBeforeAdded(aMenuItem);
			InnerList.Add(aMenuItem);
			TriggerAdded(aMenuItem);
		}
		/// <summary>
		/// Throws if the item is absent, before any event is raised.
		/// </summary>
		public void Remove(MenuItem aMenuItem)
		{
			if (!InnerList.Contains(aMenuItem))
			{
				throw new System.Exception(this.GetType().FullName + string.Format(".Remove(): {0} {1} not in collection.", aMenuItem.GetType().Name, aMenuItem.Text));
			}
			TriggerBeforeRemoved(aMenuItem);
			InnerList.Remove(aMenuItem);
			TriggerAfterRemoved(aMenuItem);
		}
		public void Insert(int aIndex, MenuItem aMenuItem)
		{
			if (InnerList.Contains(aMenuItem))
			{
				throw new System.Exception(this.GetType().FullName + string.Format(".Insert(): {0} {1} already in collection.", aMenuItem.GetType().Name, aMenuItem.Text));
			}
			// BeforeInserted has already fired by the time ArrayList.Insert throws for an index
			// outside 0..Count.
			TriggerBeforeInserted(aIndex, aMenuItem);
			InnerList.Insert(aIndex, aMenuItem);
			TriggerInserted(aIndex, aMenuItem);
		}
		public int IndexOf(MenuItem aMenuItem)
		{
			return InnerList.IndexOf(aMenuItem);
		}
		/// <summary>
		/// Matches the exact runtime type, so searching for typeof(MenuItem) does not find a
		/// MenuItemSeparator. Returns -1 when nothing matches.
		/// </summary>
		public int IndexOf(Type aMenuItemType)
		{
			int index = -1;
			int i = 0;
			while ((index == -1) && (i < Count))
			{
				MenuItem mi = this[i];
				if (mi.GetType() == aMenuItemType)
				{
					index = i;
				}
				else
				{
					i++;
				}
			}
			return index;
		}
		/// <summary>
		/// Compares the unstripped Text with ordinal string equality, so "&amp;File" does not match
		/// "File"; returns -1 when nothing matches.
		/// </summary>
		public int IndexOf(string aMenuItemText)
		{
			int index = -1;
			int i = 0;
			while ((index == -1) && (i < Count))
			{
				MenuItem mi = this[i];
				if (mi.Text == aMenuItemText)
				{
					index = i;
				}
				else
				{
					i++;
				}
			}
			return index;
		}
		public MenuItem Find(Type aMenuItemType)
		{
			int index = IndexOf(aMenuItemType);
			if (index != -1)
			{
				return this[index];
			}
			return null;
		}
		public MenuItem Find(string aMenuItemText)
		{
			int index = IndexOf(aMenuItemText);
			if (index != -1)
			{
				return this[index];
			}
			return null;
		}
		public bool Contains(MenuItem aMenuItem)
		{
			return InnerList.Contains(aMenuItem);
		}
		public bool Contains(Type aMenuItemType)
		{
			return (IndexOf(aMenuItemType) != -1);
		}
		public bool Contains(string aMenuItemText)
		{
			return (IndexOf(aMenuItemText) != -1);
		}
		/// <summary>
		/// The int indexer throws on a bad index, while the Type and string indexers return null
		/// when nothing matches.
		/// </summary>
		public MenuItem this[int aIndex]
		{
			get
			{
				return (MenuItem)InnerList[aIndex];
			}
		}
		public MenuItem this[Type aMenuItemType]
		{
			get
			{
				return Find(aMenuItemType);
			}
		}
		public MenuItem this[string aMenuItemText]
		{
			get
			{
				return Find(aMenuItemText);
			}
		}
		/// <summary>
		/// Counts entries whose Visible flag is set, without looking at their children.
		/// </summary>
		public int VisibleCount
		{
			get
			{
				int ct = 0;
				foreach(MenuItem mi in this)
				{
					if (mi.Visible)
					{
						ct++;
					}
				}
				return ct;
			}
		}
		protected void TriggerBeforeAdded(MenuItem aMenuItem)
		{
			if (_BeforeAddedDelegate != null)
			{
				_BeforeAddedDelegate(aMenuItem);
			}
		}
		public event MenuItemBeforeAddedDelegate BeforeAdded
		{
			add
			{
				_BeforeAddedDelegate = (MenuItemBeforeAddedDelegate)Delegator.Add(_BeforeAddedDelegate, value);
			}
			remove
			{
				_BeforeAddedDelegate = (MenuItemBeforeAddedDelegate)Delegator.Remove(_BeforeAddedDelegate, value);
			}
		}
		protected void TriggerAdded(MenuItem aMenuItem)
		{
			if (_AddedDelegate != null)
			{
				_AddedDelegate(aMenuItem);
			}
		}
		public event MenuItemAddedDelegate Added
		{
			add
			{
				_AddedDelegate = (MenuItemAddedDelegate)Delegator.Add(_AddedDelegate, value);
			}
			remove
			{
				_AddedDelegate = (MenuItemAddedDelegate)Delegator.Remove(_AddedDelegate, value);
			}
		}
		protected void TriggerBeforeInserted(int aIndex, MenuItem aMenuItem)
		{
			if (_BeforeInsertedDelegate != null)
			{
				_BeforeInsertedDelegate(aIndex, aMenuItem);
			}
		}
		public event MenuItemBeforeInsertedDelegate BeforeInserted
		{
			add
			{
				_BeforeInsertedDelegate = (MenuItemBeforeInsertedDelegate)Delegator.Add(_BeforeInsertedDelegate, value);
			}
			remove
			{
				_BeforeInsertedDelegate = (MenuItemBeforeInsertedDelegate)Delegator.Remove(_BeforeInsertedDelegate, value);
			}
		}
		protected void TriggerInserted(int aIndex, MenuItem aMenuItem)
		{
			if (_InsertedDelegate != null)
			{
				_InsertedDelegate(aIndex, aMenuItem);
			}
		}
		public event MenuItemInsertedDelegate Inserted
		{
			add
			{
				_InsertedDelegate = (MenuItemInsertedDelegate)Delegator.Add(_InsertedDelegate, value);
			}
			remove
			{
				_InsertedDelegate = (MenuItemInsertedDelegate)Delegator.Remove(_InsertedDelegate, value);
			}
		}
		protected void TriggerBeforeRemoved(MenuItem aMenuItem)
		{
			if (_BeforeRemovedDelegate != null)
			{
				_BeforeRemovedDelegate(aMenuItem);
			}
		}
		public event MenuItemBeforeRemovedDelegate BeforeRemoved
		{
			add
			{
				_BeforeRemovedDelegate = (MenuItemBeforeRemovedDelegate)Delegator.Add(_BeforeRemovedDelegate, value);
			}
			remove
			{
				_BeforeRemovedDelegate = (MenuItemBeforeRemovedDelegate)Delegator.Remove(_BeforeRemovedDelegate, value);
			}
		}
		protected void TriggerAfterRemoved(MenuItem aMenuItem)
		{
			if (_AfterRemovedDelegate != null)
			{
				_AfterRemovedDelegate(aMenuItem);
			}
		}
		public event MenuItemAfterRemovedDelegate AfterRemoved
		{
			add
			{
				_AfterRemovedDelegate = (MenuItemAfterRemovedDelegate)Delegator.Add(_AfterRemovedDelegate, value);
			}
			remove
			{
				_AfterRemovedDelegate = (MenuItemAfterRemovedDelegate)Delegator.Remove(_AfterRemovedDelegate, value);
			}
		}
	}
}
