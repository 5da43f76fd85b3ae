/*
 * Forwards ImageChanged from the items of one MenuItemCollection through a single Changed event.
 * Nothing is hooked until On, which sets _On and subscribes every item then in the collection. Add
 * and Remove hook or unhook single items only while _On is true, so items that join later must be
 * passed to Add.
 */
namespace quavono
{
	public class MenuItemImageSensor
	{
		MenuItemImageChangedDelegate _ImageChangedDelegate;
		MenuItemCollection _MenuItems;
		/// <summary>
		/// Gates Add and Remove; it stays false until On is called, so both do nothing on a new
		/// sensor.
		/// </summary>
		bool _On;

		public MenuItemImageSensor(MenuItemCollection aMenuItems)
		{
			_MenuItems = aMenuItems;
		}

		private void MenuItemImageChangedHandler(MenuItem aMenuItem)
		{
			TriggerImageChanged(aMenuItem);
		}

		public void Add(MenuItem aMenuItem)
		{
			if (_On)
			{
				aMenuItem.ImageChanged += new MenuItemImageChangedDelegate(this.MenuItemImageChangedHandler);
			}
		}

		public void Remove(MenuItem aMenuItem)
		{
			if (_On)
			{
				aMenuItem.ImageChanged -= new MenuItemImageChangedDelegate(this.MenuItemImageChangedHandler);
			}
		}

		public void On()
		{
			_On = true;
			foreach (MenuItem currMenuItem in this._MenuItems)
			{
				currMenuItem.ImageChanged += new MenuItemImageChangedDelegate(this.MenuItemImageChangedHandler);
			}
		}

		public void Off()
		{
			_On = false;
			// Only items still in the collection are unhooked here, so an item leaving it should
			// be passed to Remove first.
			foreach (MenuItem currMenuItem in this._MenuItems)
			{
				currMenuItem.ImageChanged -= new MenuItemImageChangedDelegate(this.MenuItemImageChangedHandler);
			}
		}

		private void TriggerImageChanged(MenuItem aMenuItem)
		{
			if (_ImageChangedDelegate != null) _ImageChangedDelegate(aMenuItem);
		}

		public event MenuItemImageChangedDelegate Changed
		{
			add { this._ImageChangedDelegate = (MenuItemImageChangedDelegate)Delegator.Add(this._ImageChangedDelegate, value); }
			remove { this._ImageChangedDelegate = (MenuItemImageChangedDelegate)Delegator.Remove(this._ImageChangedDelegate, value); }
		}
	}
}
