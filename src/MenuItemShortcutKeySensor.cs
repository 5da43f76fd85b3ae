/*
 * Forwards ShortcutKeyChanged from the items of one MenuItemCollection through a single Changed
 * event, passing the item and its new and old ShortcutKey unchanged. On sets _On and hooks every
 * item present at that time, while Off clears the flag and unhooks items still in the collection.
 * While _On is false, Add and Remove do nothing, so an item added while off is hooked only by a
 * later On that finds it in the collection.
 */
namespace quavono
{
	public class MenuItemShortcutKeySensor
	{
		MenuItemShortcutKeyChangedDelegate _ShortcutKeyChangedDelegate;
		MenuItemCollection _MenuItems;
		bool _On;

		public MenuItemShortcutKeySensor(MenuItemCollection aMenuItems)
		{
			_MenuItems = aMenuItems;
		}

		/// <summary>
		/// No new-versus-old comparison is made here, unlike in the visibility sensor, so every
		/// notification is passed on.
		/// </summary>
		private void MenuItemShortcutKeyChangedHandler(MenuItem aMenuItem, ShortcutKey aNewShortcutKey, ShortcutKey aOldShortcutKey)
		{
			TriggerShortcutKeyChanged(aMenuItem, aNewShortcutKey, aOldShortcutKey);
		}

		public void Add(MenuItem aMenuItem)
		{
			if (_On)
			{
				aMenuItem.ShortcutKeyChanged += new MenuItemShortcutKeyChangedDelegate(this.MenuItemShortcutKeyChangedHandler);
			}
		}

		public void Remove(MenuItem aMenuItem)
		{
			if (_On)
			{
				aMenuItem.ShortcutKeyChanged -= new MenuItemShortcutKeyChangedDelegate(this.MenuItemShortcutKeyChangedHandler);
			}
		}

		public void On()
		{
			_On = true;
			foreach (MenuItem currMenuItem in this._MenuItems)
			{
				currMenuItem.ShortcutKeyChanged += new MenuItemShortcutKeyChangedDelegate(this.MenuItemShortcutKeyChangedHandler);
			}
		}

		public void Off()
		{
			_On = false;
			foreach (MenuItem currMenuItem in this._MenuItems)
			{
				currMenuItem.ShortcutKeyChanged -= new MenuItemShortcutKeyChangedDelegate(this.MenuItemShortcutKeyChangedHandler);
			}
		}

		private void TriggerShortcutKeyChanged(MenuItem aMenuItem, ShortcutKey aNewShortcutKey, ShortcutKey aOldShortcutKey)
		{
			if (_ShortcutKeyChangedDelegate != null) _ShortcutKeyChangedDelegate(aMenuItem, aNewShortcutKey, aOldShortcutKey);
		}

		public event MenuItemShortcutKeyChangedDelegate Changed
		{
			add { this._ShortcutKeyChangedDelegate = (MenuItemShortcutKeyChangedDelegate)Delegator.Add(this._ShortcutKeyChangedDelegate, value); }
			remove { this._ShortcutKeyChangedDelegate = (MenuItemShortcutKeyChangedDelegate)Delegator.Remove(this._ShortcutKeyChangedDelegate, value);}
		}
	}
}
