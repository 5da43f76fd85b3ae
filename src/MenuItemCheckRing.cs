/*
 * Groups menu items so that checking one clears the rest, like a radio group. Items added are
 * unchecked, except the first, which becomes the default and is checked. Removing the checked item
 * moves the check to the default, and subscribers hear of check changes made by users of the
 * items, not those the ring makes itself.
 */
using System;

namespace quavono
{
	public class MenuItemCheckRing
	{
		private MenuItemCollection _MenuItems;
		private MenuItem _Default;
		private MenuItemCheckedChangedDelegate _CheckedDelegate;
		/// <summary>
		/// Set while UpdateRing clears other items; their Checked writes come back through
		/// MenuItemCheckedChangedHandler, which then does nothing and raises no event.
		/// </summary>
		private bool _CheckChanging = false;

		public MenuItemCheckRing()
		{
			_MenuItems = new MenuItemCollection();
		}

		public MenuItemCheckRing(params MenuItem[] aMenuItem)
		{
			_MenuItems = new MenuItemCollection();
			foreach (MenuItem vMenuItem in aMenuItem)
			{
				Add(vMenuItem);
			}
		}

		private void MenuItemCheckedChangedHandler(MenuItem aMenuItem)
		{
			// Any member's change, checked or not, clears every other member and then raises
			// CheckedChanged for that member.
			if (!_CheckChanging) 
			{
				UpdateRing(aMenuItem);
				TriggerCheckedChanged(aMenuItem);
			}
		}

		private void UpdateRing(MenuItem aChecked)
		{
			_CheckChanging = true;
			try
			{
				foreach (MenuItem vMenuItem in _MenuItems)
				{
					if (vMenuItem != aChecked && vMenuItem.Checked)
					{
						vMenuItem.Checked = false;
					}
				}
			}
			finally
			{
				_CheckChanging = false;
			}
		}

		public void Add(MenuItem aMenuItem)
		{
			_MenuItems.Add(aMenuItem);

			// The item is unchecked before subscribing, so this write is not handled by the ring.
			aMenuItem.Checked = false;
			aMenuItem.CheckedChanged += new MenuItemCheckedChangedDelegate(MenuItemCheckedChangedHandler);
			// Only the first item added becomes the default, and it starts checked.
			if (_Default == null) 
			{
				_Default = aMenuItem;
				_Default.Checked = true;
			}
		}

		public void Remove(MenuItem aMenuItem)
		{
			_MenuItems.Remove(aMenuItem);

			aMenuItem.CheckedChanged -= new MenuItemCheckedChangedDelegate(MenuItemCheckedChangedHandler);
			// If the default leaves, the first remaining item becomes the default; an emptied ring
			// has none.
			if (aMenuItem == _Default) 
			{
				_Default = null;
				if (_MenuItems.Count > 0) 
				{
					_Default = _MenuItems[0];
				}
			}
			// If the removed item held the check, it moves to the default. Example: ring
			// A(default, checked), B, C; removing A makes B default and checked.
			if (aMenuItem.Checked && _Default != null)
			{
				_Default.Checked = true;
				UpdateRing(_Default);
			}
		}

		public MenuItem Default
		{
			get { return _Default; }
			// Null throws. Otherwise the new default is checked and every other member is cleared.
			set
			{
				if (value == null) 
					throw new Exception
						(GetType().FullName + ".set_Default(): value is null.");

				_Default = value;
				_Default.Checked = true;
				UpdateRing(_Default);
			}
		}

		protected void TriggerCheckedChanged(MenuItem aMenuItem)
		{
			if (_CheckedDelegate != null)
			{
				_CheckedDelegate(aMenuItem);
			}
		}

		public event MenuItemCheckedChangedDelegate CheckedChanged
		{
			add    { _CheckedDelegate = (MenuItemCheckedChangedDelegate)Delegator.Add(_CheckedDelegate, value); }
			remove { _CheckedDelegate = (MenuItemCheckedChangedDelegate)Delegator.Remove(_CheckedDelegate, value); }
		}
	}
}
