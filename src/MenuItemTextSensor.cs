/*
 * Forwards TextChanged from the items of one MenuItemCollection through a single Changed event
 * that carries only the item. On sets _On and hooks each item then present, and Off clears the
 * flag and unhooks each item still present. Add and Remove act on single items only while _On is
 * true.
 */
namespace quavono
{
	public class MenuItemTextSensor
	{
		MenuItemTextChangedDelegate _TextChangedDelegate;
		MenuItemCollection _MenuItems;
		bool _On;

		public MenuItemTextSensor(MenuItemCollection aMenuItems)
		{
			_MenuItems = aMenuItems;
		}

		private void MenuItemTextChangedHandler(MenuItem aMenuItem)
		{
			TriggerTextChanged(aMenuItem);
		}

		/// <summary>
		/// Does not put the item into the collection; it only hooks TextChanged, for items that
		/// joined after On.
		/// </summary>
		public void Add(MenuItem aMenuItem)
		{
			if (_On)
			{
				aMenuItem.TextChanged += new MenuItemTextChangedDelegate(this.MenuItemTextChangedHandler);
			}
		}

		public void Remove(MenuItem aMenuItem)
		{
			if (_On)
			{
				aMenuItem.TextChanged -= new MenuItemTextChangedDelegate(this.MenuItemTextChangedHandler);
			}
		}

		public void On()
		{
			_On = true;
			foreach (MenuItem currMenuItem in this._MenuItems)
			{
				currMenuItem.TextChanged += new MenuItemTextChangedDelegate(this.MenuItemTextChangedHandler);
			}
		}

		public void Off()
		{
			_On = false;
			foreach (MenuItem currMenuItem in this._MenuItems)
			{
				currMenuItem.TextChanged -= new MenuItemTextChangedDelegate(this.MenuItemTextChangedHandler);
			}
		}


		private void TriggerTextChanged(MenuItem aMenuItem)
		{
			if (_TextChangedDelegate != null) _TextChangedDelegate(aMenuItem);
		}

		public event MenuItemTextChangedDelegate Changed
		{
			add { this._TextChangedDelegate = (MenuItemTextChangedDelegate)Delegator.Add(this._TextChangedDelegate, value); }
			remove { this._TextChangedDelegate = (MenuItemTextChangedDelegate)Delegator.Remove(this._TextChangedDelegate, value); }
		}
	}
}
