/*
 * Relays child-list changes of one menu item to its own subscribers, and keeps a list of such
 * relays that can be looked up by the item they watch. A sensor hooks the four events of the
 * parent's MenuItems collection as soon as it is built. Each private handler re-raises the
 * matching public event with the parent put first, so a listener learns both which list changed
 * and which child. On and Off attach and detach those hooks, and the collection holds sensors and
 * finds one by its ParentMenuItem.
 */
using System;
namespace quavono
{
	public class MenuItemChildrenSensor
	{
		/// <summary>
		/// The item whose MenuItems collection is watched; it is set once in the constructor and
		/// passed as the first argument of every event raised here.
		/// </summary>
		private MenuItem _ParentMenuItem;
		private MenuItemChildrenAddedDelegate _AddedDelegate;
		private MenuItemChildrenInsertedDelegate _InsertedDelegate;
		private MenuItemChildrenBeforeRemovedDelegate _BeforeRemovedDelegate;
		private MenuItemChildrenAfterRemovedDelegate _AfterRemovedDelegate;

		public MenuItemChildrenSensor(MenuItem aParentMenuItem)
		{
			_ParentMenuItem = aParentMenuItem;
			// Hooking up here means the sensor reports changes from construction on, with no
			// separate On call needed.
			On();
		}

		private void MenuItemsAddedHandler(MenuItem aMenuItem)
		{
			TriggerAdded(_ParentMenuItem, aMenuItem);
		}

		/// <summary>
		/// The collection's event gives the index first; it is moved to the last argument to match
		/// the MenuItemChildrenInsertedDelegate signature.
		/// </summary>
		private void MenuItemsInsertedHandler(int aIndex, MenuItem aMenuItem)
		{
			TriggerInserted(_ParentMenuItem, aMenuItem, aIndex);
		}

		private void MenuItemsBeforeRemovedHandler(MenuItem aMenuItem)
		{
			TriggerBeforeRemoved(_ParentMenuItem, aMenuItem);
		}

		private void MenuItemsAfterRemovedHandler(MenuItem aMenuItem)
		{
			TriggerAfterRemoved(_ParentMenuItem, aMenuItem);
		}

		public MenuItem ParentMenuItem
		{
			get { return _ParentMenuItem; }
		}

		public void On()
		{
			// Each handler is a fresh delegate over the same method and instance; delegates
			// compare equal on target and method, so the matching -= in Off removes it.
			_ParentMenuItem.MenuItems.Added += new MenuItemAddedDelegate(MenuItemsAddedHandler);
			_ParentMenuItem.MenuItems.Inserted += new MenuItemInsertedDelegate(MenuItemsInsertedHandler);
			_ParentMenuItem.MenuItems.BeforeRemoved += new MenuItemBeforeRemovedDelegate(MenuItemsBeforeRemovedHandler);
			_ParentMenuItem.MenuItems.AfterRemoved += new MenuItemAfterRemovedDelegate(MenuItemsAfterRemovedHandler);
		}

		public void Off()
		{
			_ParentMenuItem.MenuItems.Added -= new MenuItemAddedDelegate(MenuItemsAddedHandler);
			_ParentMenuItem.MenuItems.Inserted -= new MenuItemInsertedDelegate(MenuItemsInsertedHandler);
			_ParentMenuItem.MenuItems.BeforeRemoved -= new MenuItemBeforeRemovedDelegate(MenuItemsBeforeRemovedHandler);
			_ParentMenuItem.MenuItems.AfterRemoved -= new MenuItemAfterRemovedDelegate(MenuItemsAfterRemovedHandler);
		}

		/// <summary>
		/// Does nothing when no handler is attached, since the field stays null until the Added
		/// accessor stores one.
		/// </summary>
		protected void TriggerAdded(MenuItem aParentMenuItem, MenuItem aMenuItem)
		{
			if (_AddedDelegate != null) _AddedDelegate(aParentMenuItem, aMenuItem);
		}

		public event MenuItemChildrenAddedDelegate Added
		{
			add { this._AddedDelegate = (MenuItemChildrenAddedDelegate)Delegator.Add(this._AddedDelegate, value); }
			remove { this._AddedDelegate = (MenuItemChildrenAddedDelegate)Delegator.Remove(this._AddedDelegate, value); }
		}

		protected void TriggerInserted(MenuItem aParentMenuItem, MenuItem aMenuItem, int aIndex)
		{
			if (_InsertedDelegate != null) _InsertedDelegate(aParentMenuItem, aMenuItem, aIndex);
		}

		public event MenuItemChildrenInsertedDelegate Inserted
		{
			add { this._InsertedDelegate = (MenuItemChildrenInsertedDelegate)Delegator.Add(this._InsertedDelegate, value); }
			remove { this._InsertedDelegate = (MenuItemChildrenInsertedDelegate)Delegator.Remove(this._InsertedDelegate, value); }
		}

		protected void TriggerBeforeRemoved(MenuItem aParentMenuItem, MenuItem aMenuItem)
		{
			if (_BeforeRemovedDelegate != null) _BeforeRemovedDelegate(aParentMenuItem, aMenuItem);
		}

		public event MenuItemChildrenBeforeRemovedDelegate BeforeRemoved
		{
			add { this._BeforeRemovedDelegate = (MenuItemChildrenBeforeRemovedDelegate)Delegator.Add(this._BeforeRemovedDelegate, value); }
			remove { this._BeforeRemovedDelegate = (MenuItemChildrenBeforeRemovedDelegate)Delegator.Remove(this._BeforeRemovedDelegate, value); }
		}

		protected void TriggerAfterRemoved(MenuItem aParentMenuItem, MenuItem aMenuItem)
		{
			if (_AfterRemovedDelegate != null) _AfterRemovedDelegate(aParentMenuItem, aMenuItem);
		}

		public event MenuItemChildrenAfterRemovedDelegate AfterRemoved
		{
			add { this._AfterRemovedDelegate = (MenuItemChildrenAfterRemovedDelegate)Delegator.Add(this._AfterRemovedDelegate, value); }
			remove { this._AfterRemovedDelegate = (MenuItemChildrenAfterRemovedDelegate)Delegator.Remove(this._AfterRemovedDelegate, value); }
		}
	}

	/// <summary>
	/// Add and Remove compare sensor instances, not parents, so two sensors over the same parent
	/// can both be held.
	/// </summary>
	public class MenuItemChildrenSensorCollection : System.Collections.CollectionBase
	{
		public void Add(MenuItemChildrenSensor aMenuItemChildrenSensor)
		{
			if (this.InnerList.Contains(aMenuItemChildrenSensor))
			{
				throw new System.Exception(this.GetType().FullName + String.Format(".Add(): {0} already in collection.", aMenuItemChildrenSensor.GetType().Name));
			}
			this.InnerList.Add(aMenuItemChildrenSensor);
		}

		public void Remove(MenuItemChildrenSensor aMenuItemChildrenSensor)
		{
			if (!this.InnerList.Contains(aMenuItemChildrenSensor))
			{
				throw new System.Exception(this.GetType().FullName + String.Format(".Remove(): {0} not in collection.", aMenuItemChildrenSensor.GetType().Name));
			}
			this.InnerList.Remove(aMenuItemChildrenSensor);
		}

		public bool Contains(MenuItemChildrenSensor aMenuItemChildrenSensor)
		{
			return (this.InnerList.Contains(aMenuItemChildrenSensor));
		}

		public MenuItemChildrenSensor Find(MenuItem aMenuItem)
		{
			// Find and the MenuItem indexer return null when no sensor watches aMenuItem, so
			// callers must check the result before using it.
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
			// A linear scan that stops at the first sensor whose ParentMenuItem equals aMenuItem
			// by ==. With parents A, B and C, IndexOf(B) checks index 0, moves to 1, matches and
			// returns 1. An empty list or no match gives -1.
			while ((result == -1) && (currIndex < this.Count))
			{
				MenuItemChildrenSensor currMenuItemChildrenSensor = this[currIndex];
				if (currMenuItemChildrenSensor.ParentMenuItem == aMenuItem)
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

		public MenuItemChildrenSensor this[int aIndex]
		{
			get { return (MenuItemChildrenSensor)this.InnerList[aIndex]; }
		}

		public MenuItemChildrenSensor this[MenuItem aMenuItem]
		{
			get { return this.Find(aMenuItem);}
		}
	}
}
