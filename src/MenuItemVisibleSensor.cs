/*
 * Reports visibility changes of the items in one MenuItemCollection through a single Changed
 * event, passing on only real changes. Hooking follows an _On rule: On hooks the items present at
 * that time, and Add and Remove act only while the sensor is on.
 */
namespace quavono
{
	public class MenuItemVisibleSensor
	{
		MenuItemCollection _MenuItems;
		bool _On;

		public MenuItemVisibleSensor(MenuItemCollection aMenuItems)
		{
			_MenuItems = aMenuItems;
		}

		private void MenuItemVisibleChangedHandler(MenuItem aMenuItem, bool aNewValue, bool aOldValue)
		{
			// Notifications where the value did not change are dropped. A call with (item, true,
			// true) raises nothing, while (item, false, true) is passed on as it is.
			if (aNewValue != aOldValue)
			{
				TriggerVisibleChanged(aMenuItem, aNewValue, aOldValue);
			}
		}

		public void Add(MenuItem aMenuItem)
		{
			if (_On)
			{
				aMenuItem.VisibleChanged += new MenuItemVisibleChangedDelegate(this.MenuItemVisibleChangedHandler);
			}
		}

		public void Remove(MenuItem aMenuItem)
		{
			if (_On)
			{
				aMenuItem.VisibleChanged -= new MenuItemVisibleChangedDelegate(this.MenuItemVisibleChangedHandler);
			}
		}

		public void On()
		{
			_On = true;
			foreach (MenuItem currMenuItem in this._MenuItems)
			{
				currMenuItem.VisibleChanged += new MenuItemVisibleChangedDelegate(this.MenuItemVisibleChangedHandler);
			}
		}

		public void Off()
		{
			// Clearing the flag first makes later Add and Remove calls do nothing until On runs
			// again.
			_On = false;
			foreach (MenuItem currMenuItem in this._MenuItems)
			{
				currMenuItem.VisibleChanged -= new MenuItemVisibleChangedDelegate(this.MenuItemVisibleChangedHandler);
			}
		}

		/// <summary>
		/// Stays null until a listener attaches through Changed, which is why TriggerVisibleChanged
		/// checks it.
		/// </summary>
		private MenuItemVisibleChangedDelegate _ChangedDelegate;

		private void TriggerVisibleChanged(MenuItem aMenuItem, bool aNewValue, bool aOldValue)
		{
			if (_ChangedDelegate != null) _ChangedDelegate(aMenuItem, aNewValue, aOldValue);
		}

		public event MenuItemVisibleChangedDelegate Changed
		{
			add { this._ChangedDelegate = (MenuItemVisibleChangedDelegate)Delegator.Add(this._ChangedDelegate, value); }
			remove { this._ChangedDelegate = (MenuItemVisibleChangedDelegate)Delegator.Remove(this._ChangedDelegate, value); }
		}
	}
}
