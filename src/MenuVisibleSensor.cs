/*
 * Relays VisibleChanged from menus to a single Changed event while switched on, passing the new
 * and old values through. On and Off subscribe and unsubscribe every menu in the collection given
 * at construction, and Add and Remove handle single menus only while on. Notifications where the
 * value did not change are dropped.
 */
namespace quavono
{
	public class MenuVisibleSensor
	{
		private MenuVisibleChangedDelegate _VisibleChangedDelegate;
		private MenuCollection _Menus;
		private bool _On;

		public MenuVisibleSensor(MenuCollection aMenus)
		{
			_Menus = aMenus;
		}

		public event MenuVisibleChangedDelegate Changed
		{
			add
			{
				_VisibleChangedDelegate = (MenuVisibleChangedDelegate) Delegator.Add(_VisibleChangedDelegate, value);
			}
			remove
			{
				_VisibleChangedDelegate = (MenuVisibleChangedDelegate) Delegator.Remove(_VisibleChangedDelegate, value);
			}
		}

		private void MenuVisibleChangedHandler(Menu aMenu, bool aNewValue, bool aOldValue)
		{
			// Filters out non-changes: new true and old true raises nothing, while new false and
			// old true is passed on.
			if (aNewValue != aOldValue)
			{
				TriggerVisibleChanged(aMenu, aNewValue, aOldValue);
			}
		}

		public void Add(Menu aMenu)
		{
			// While off, nothing is subscribed; a menu in the collection is picked up when On next
			// runs.
			if (_On)
			{
				aMenu.VisibleChanged += new MenuVisibleChangedDelegate(MenuVisibleChangedHandler);
			}
		}

		public void Remove(Menu aMenu)
		{
			if (_On)
			{
				aMenu.VisibleChanged -= new MenuVisibleChangedDelegate(MenuVisibleChangedHandler);
			}
		}

		public void On()
		{
			_On = true;
			foreach (Menu menu in _Menus)
			{
				menu.VisibleChanged += new MenuVisibleChangedDelegate(MenuVisibleChangedHandler);
			}
		}

		public void Off()
		{
			// The flag is cleared before unsubscribing, so later Add and Remove calls stop
			// touching menus.
			_On = false;
			foreach (Menu menu in _Menus)
			{
				menu.VisibleChanged -= new MenuVisibleChangedDelegate(MenuVisibleChangedHandler);
			}
		}

		private void TriggerVisibleChanged(Menu aMenu, bool aNewValue, bool aOldValue)
		{
			if (_VisibleChangedDelegate != null)
			{
				_VisibleChangedDelegate(aMenu, aNewValue, aOldValue);
			}
		}
	}
}
