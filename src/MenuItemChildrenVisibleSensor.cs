/*
 * Watches the visibility of a parent menu item's children and reports each change with the parent
 * attached. It wraps a MenuItemVisibleSensor over the parent's MenuItems, which already drops
 * events whose new and old values match, and starts it in the constructor. Children added to the
 * list later are watched only once they are passed to Add.
 */
namespace quavono
{
	public class MenuItemChildrenVisibleSensor
	{
		private MenuItem _ParentMenuItem;
		private MenuItemVisibleSensor _VisibleSensor;
		private MenuItemChildrenVisibleChangedDelegate _Changed;

		public MenuItemChildrenVisibleSensor(MenuItem aParentMenuItem)
		{
			_ParentMenuItem = aParentMenuItem;
			_VisibleSensor = new MenuItemVisibleSensor(_ParentMenuItem.MenuItems);
			On();
		}


		private void VisibleSensorChangedHandler(MenuItem aMenuItem, bool aNewValue, bool aOldValue)
		{
			TriggerChanged(aMenuItem, aNewValue, aOldValue);
		}

		public void On()
		{
			_VisibleSensor.Changed += new MenuItemVisibleChangedDelegate(VisibleSensorChangedHandler);
			_VisibleSensor.On();
		}

		public void Off()
		{
			_VisibleSensor.Changed -= new MenuItemVisibleChangedDelegate(VisibleSensorChangedHandler);
			_VisibleSensor.Off();
		}

		public void Add(MenuItem aMenuItem)
		{
			_VisibleSensor.Add(aMenuItem);
		}

		public void Remove(MenuItem aMenuItem)
		{
			_VisibleSensor.Remove(aMenuItem);
		}

		public MenuItem ParentMenuItem
		{
			get { return _ParentMenuItem; }
		}

		/// <summary>
		/// The parent goes first so one listener can serve sensors for several parents.
		/// </summary>
		protected void TriggerChanged(MenuItem aMenuItem, bool aNewValue, bool aOldValue)
		{
			if (_Changed != null) _Changed(_ParentMenuItem, aMenuItem, aNewValue, aOldValue);
		}

		public event MenuItemChildrenVisibleChangedDelegate Changed
		{
			add { this._Changed = (MenuItemChildrenVisibleChangedDelegate)Delegator.Add(this._Changed, value); }
			remove { this._Changed = (MenuItemChildrenVisibleChangedDelegate)Delegator.Remove(this._Changed, value); }
		}
	}
}
