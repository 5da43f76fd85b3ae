/*
 * Merges the visibility events of children under several parent menu items into one Changed event.
 * Add creates a MenuItemChildrenVisibleSensor for a parent, which begins watching the children it
 * holds at that moment, and forwards its events. AddChild and RemoveChild route later children to
 * that parent's sensor, and Remove switches the sensor off, detaches the pack and drops it.
 */
namespace quavono
{
	public class MenuItemChildrenVisibleSensorPack
	{
		private MenuItemChildrenVisibleSensorCollection _Sensors;

		private MenuItemChildrenVisibleChangedDelegate _ChangedDelegate;

		public MenuItemChildrenVisibleSensorPack()
		{
			_Sensors = new MenuItemChildrenVisibleSensorCollection();
		}

		private void SensorChildrenVisibleChangedHandler(MenuItem aParentMenuItem, MenuItem aMenuItem, bool aNewValue, bool aOldValue)
		{
			TriggerChanged(aParentMenuItem, aMenuItem, aNewValue, aOldValue);
		}

		/// <summary>
		/// One sensor per parent is expected, since Remove, AddChild and RemoveChild all act on the
		/// first sensor found for a parent.
		/// </summary>
		public void Add(MenuItem aParentMenuItem)
		{
			MenuItemChildrenVisibleSensor newMenuItemChildrenVisibleSensor = new MenuItemChildrenVisibleSensor(aParentMenuItem);
			newMenuItemChildrenVisibleSensor.Changed += new MenuItemChildrenVisibleChangedDelegate(this.SensorChildrenVisibleChangedHandler);
			this._Sensors.Add(newMenuItemChildrenVisibleSensor);
		}

		public void Remove(MenuItem aParentMenuItem)
		{
			MenuItemChildrenVisibleSensor oldMenuItemChildrenVisibleSensor = this._Sensors[aParentMenuItem];
			// Off runs before the handler is detached, so the visibility hooks on each child are
			// released as well.
			oldMenuItemChildrenVisibleSensor.Off();
			oldMenuItemChildrenVisibleSensor.Changed -= new MenuItemChildrenVisibleChangedDelegate(this.SensorChildrenVisibleChangedHandler);
			this._Sensors.Remove(oldMenuItemChildrenVisibleSensor);
		}

		/// <summary>
		/// The parent must have been added first; otherwise the lookup returns null and sensor.Add
		/// throws NullReferenceException. Inside the sensor, the child is hooked only while it is
		/// on.
		/// </summary>
		public void AddChild(MenuItem aParentMenuItem, MenuItem aMenuItem)
		{
			MenuItemChildrenVisibleSensor sensor = this._Sensors[aParentMenuItem];
			sensor.Add(aMenuItem);
		}

		public void RemoveChild(MenuItem aParentMenuItem, MenuItem aMenuItem)
		{
			MenuItemChildrenVisibleSensor sensor = this._Sensors[aParentMenuItem];
			sensor.Remove(aMenuItem);
		}

		public void On()
		{
			foreach (MenuItemChildrenVisibleSensor currSensor in this._Sensors)
			{
				currSensor.On();
			}
		}

		public void Off()
		{
			foreach (MenuItemChildrenVisibleSensor currSensor in this._Sensors)
			{
				currSensor.Off();
			}
		}

		protected void TriggerChanged(MenuItem aParentMenuItem, MenuItem aMenuItem, bool aNewValue, bool aOldValue)
		{
			if (_ChangedDelegate != null) _ChangedDelegate(aParentMenuItem, aMenuItem, aNewValue, aOldValue);
		}

		public event MenuItemChildrenVisibleChangedDelegate Changed
		{
			add { this._ChangedDelegate = (MenuItemChildrenVisibleChangedDelegate)Delegator.Add(this._ChangedDelegate, value); }
			remove { this._ChangedDelegate = (MenuItemChildrenVisibleChangedDelegate)Delegator.Remove(this._ChangedDelegate, value); }
		}
	}
}
