/*
 * Walks menu items depth-first, yielding each item before its children and using a nested iterator
 * for each item that has children. Call Next until it returns false, and read Current after each
 * call.
 */
using System;
using System.Windows.Forms;

namespace quavono
{
	public class MenuItemIterator
	{
		private MenuItemIterator _ChildIterator;
		private MenuItemCollection _MenuItems;
		private int _CurrentIndex;
		private MenuItem _Current;
		/// <summary>
		/// Flattens the top-level items of every menu into a new collection; an item appearing
		/// twice makes Add throw.
		/// </summary>
		public MenuItemIterator(MenuCollection aMenus)
		{
			_MenuItems = new MenuItemCollection();
			foreach(Menu m in aMenus)
			{
				foreach(MenuItem mi in m.MenuItems)
				{
					_MenuItems.Add(mi);
				}
			}
			_CurrentIndex = -1;
		}
		public MenuItemIterator(MenuItemCollection aMenuItems)
		{
			// Keeps the passed collection itself, so changes made to it during iteration affect
			// what is yielded.
			_MenuItems = aMenuItems;
			_CurrentIndex = -1;
		}
		public MenuItemIterator(MenuItem aMenuItem)
		{
			_MenuItems = new MenuItemCollection();
			_MenuItems.Add(aMenuItem);
			_CurrentIndex = -1;
		}
		public bool Next()
		{
			// Example: with items A (children A1, A2) and B, the calls yield A, A1, A2, B. When
			// the child iterator runs out, it is dropped and the walk moves on to B in the same
			// call.
			if (_ChildIterator != null)
			{
				_ChildIterator.Next();
				_Current = _ChildIterator.Current;
				if (_Current == null)
				{
					_ChildIterator = null;
				}
			}
			// Once the index reaches Count, later calls leave Current null and keep returning
			// false.
			if (_ChildIterator == null && _CurrentIndex < _MenuItems.Count)
			{
				_CurrentIndex++;
				if (_CurrentIndex < _MenuItems.Count)
				{
					_Current = _MenuItems[_CurrentIndex];
					if (_Current.MenuItems.Count > 0)
					{
						_ChildIterator = new MenuItemIterator(_Current.MenuItems);
					}
				}
				else
				{
					_Current = null;
				}
			}
			return _Current != null;
		}
		public MenuItem Current
		{
			get
			{
				return _Current;
			}
		}
	}
}
