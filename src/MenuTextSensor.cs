/*
 * Relays TextChanged from menus to a single Changed event, but only while switched on. On
 * subscribes to every menu in the collection given at construction and Off unsubscribes them. Add
 * and Remove handle single menus and do nothing while the sensor is off.
 */
namespace quavono
{
	public class MenuTextSensor
	{
		private MenuTextChangedDelegate _TextChangedDelegate;
		private MenuCollection _Menus;
		private bool _On;

		public MenuTextSensor(MenuCollection aMenus)
		{
			_Menus = aMenus;
		}

		public event MenuTextChangedDelegate Changed
		{
			add
			{
				_TextChangedDelegate = (MenuTextChangedDelegate) Delegator.Add(_TextChangedDelegate, value);
			}
			remove
			{
				_TextChangedDelegate = (MenuTextChangedDelegate) Delegator.Remove(_TextChangedDelegate, value);
			}
		}

		private void MenuTextChangedHandler(Menu aMenu)
		{
			TriggerTextChanged(aMenu);
		}

		public void Add(Menu aMenu)
		{
			// While off, a menu is not subscribed here; it is subscribed only if it is in the
			// collection when On runs.
			if (_On)
			{
				aMenu.TextChanged += new MenuTextChangedDelegate(MenuTextChangedHandler);
			}
		}

		public void Remove(Menu aMenu)
		{
			if (_On)
			{
				aMenu.TextChanged -= new MenuTextChangedDelegate(MenuTextChangedHandler);
			}
		}

		public void On()
		{
			// The flag is set before subscribing, so later Add and Remove calls follow the same on
			// state.
			_On = true;
			foreach (Menu menu in _Menus)
			{
				menu.TextChanged += new MenuTextChangedDelegate(MenuTextChangedHandler);
			}
		}

		public void Off()
		{
			_On = false;
			foreach (Menu menu in _Menus)
			{
				menu.TextChanged -= new MenuTextChangedDelegate(MenuTextChangedHandler);
			}
		}

		private void TriggerTextChanged(Menu aMenu)
		{
			if (_TextChangedDelegate != null)
			{
				_TextChangedDelegate(aMenu);
			}
		}
	}
}
