/*
 * Merges the child-list events of many menu items into one set of four events. Add builds a
 * MenuItemChildrenSensor for a parent, which starts watching at once, and subscribes the pack's
 * handlers to it. Those handlers re-raise each event unchanged, because the sensor has already
 * supplied the parent. Remove looks the sensor up by parent and undoes every step, while On and
 * Off switch all held sensors together without dropping them.
 */
namespace quavono
{
	public class MenuItemChildrenSensorPack
	{
		/// <summary>
		/// Holds one sensor per Add call; a parent is matched through each sensor's ParentMenuItem
		/// when one is looked up.
		/// </summary>
		private MenuItemChildrenSensorCollection _Sensors;

		private MenuItemChildrenAddedDelegate _AddedDelegate;
		private MenuItemChildrenInsertedDelegate _InsertedDelegate;
		private MenuItemChildrenBeforeRemovedDelegate _BeforeRemovedDelegate;
		private MenuItemChildrenAfterRemovedDelegate _AfterRemovedDelegate;

		public MenuItemChildrenSensorPack()
		{
			_Sensors = new MenuItemChildrenSensorCollection();
		}

		private void SensorAddedHandler(MenuItem aParentMenuItem, MenuItem aMenuItem)
		{
			TriggerAdded(aParentMenuItem, aMenuItem);
		}

		private void SensorInsertedHandler(MenuItem aParentMenuItem, MenuItem aMenuItem, int aIndex)
		{
			TriggerInserted(aParentMenuItem, aMenuItem, aIndex);
		}

		private void SensorBeforeRemovedHandler(MenuItem aParentMenuItem, MenuItem aMenuItem)
		{
			TriggerBeforeRemoved(aParentMenuItem, aMenuItem);
		}

		private void SensorAfterRemovedHandler(MenuItem aParentMenuItem, MenuItem aMenuItem)
		{
			TriggerAfterRemoved(aParentMenuItem, aMenuItem);
		}

		/// <summary>
		/// The collection rejects only the same sensor instance, and each call makes a new one.
		/// Calling Add twice with one parent therefore keeps two sensors, and each child change is
		/// reported twice.
		/// </summary>
		public void Add(MenuItem aParentMenuItem)
		{
			MenuItemChildrenSensor newMenuItemChildrenSensor = new MenuItemChildrenSensor(aParentMenuItem);
			newMenuItemChildrenSensor.Added += new MenuItemChildrenAddedDelegate(this.SensorAddedHandler);
			newMenuItemChildrenSensor.Inserted += new MenuItemChildrenInsertedDelegate(this.SensorInsertedHandler);
			newMenuItemChildrenSensor.BeforeRemoved += new MenuItemChildrenBeforeRemovedDelegate(this.SensorBeforeRemovedHandler);
			newMenuItemChildrenSensor.AfterRemoved += new MenuItemChildrenAfterRemovedDelegate(this.SensorAfterRemovedHandler);
			this._Sensors.Add(newMenuItemChildrenSensor);
		}

		/// <summary>
		/// aParentMenuItem must have been added, because the lookup returns null otherwise and the
		/// Off call then throws NullReferenceException. If two sensors share one parent, only the
		/// first one found is removed.
		/// </summary>
		public void Remove(MenuItem aParentMenuItem)
		{
			MenuItemChildrenSensor oldMenuItemChildrenSensor = this._Sensors[aParentMenuItem];
			// Detaching from the parent's collection first stops new events from reaching the pack
			// while its handlers are being removed.
			oldMenuItemChildrenSensor.Off();
			oldMenuItemChildrenSensor.Added -= new MenuItemChildrenAddedDelegate(this.SensorAddedHandler);
			oldMenuItemChildrenSensor.Inserted -= new MenuItemChildrenInsertedDelegate(this.SensorInsertedHandler);
			oldMenuItemChildrenSensor.BeforeRemoved -= new MenuItemChildrenBeforeRemovedDelegate(this.SensorBeforeRemovedHandler);
			oldMenuItemChildrenSensor.AfterRemoved -= new MenuItemChildrenAfterRemovedDelegate(this.SensorAfterRemovedHandler);
			this._Sensors.Remove(oldMenuItemChildrenSensor);
		}

		/// <summary>
		/// Sensors are already on after Add, so this resumes them after Off; it touches only
		/// sensors still held.
		/// </summary>
		public void On()
		{
			foreach (MenuItemChildrenSensor currSensor in this._Sensors)
			{
				currSensor.On();
			}
		}

		public void Off()
		{
			foreach (MenuItemChildrenSensor currSensor in this._Sensors)
			{
				currSensor.Off();
			}
		}

		/// <summary>
		/// Raises nothing when no listener is attached.
		/// </summary>
		protected void TriggerAdded(MenuItem aParentMenuItem, MenuItem aMenuItem)
		{
			if (_AddedDelegate != null) _AddedDelegate(aParentMenuItem, aMenuItem);
		}

		public event MenuItemChildrenAddedDelegate Added
		{
			add { this._AddedDelegate = (MenuItemChildrenAddedDelegate)Delegator.Add(this._AddedDelegate, value); }
			remove { this._AddedDelegate = (MenuItemChildrenAddedDelegate)Delegator.Remove(this._AddedDelegate, value); }
		}

		protected void TriggerInserted(MenuItem aParentMenuItem, MenuItem aMenuItem, int aIndex)
		{
			if (_InsertedDelegate != null) _InsertedDelegate(aParentMenuItem, aMenuItem, aIndex);
		}

		public event MenuItemChildrenInsertedDelegate Inserted
		{
			add { this._InsertedDelegate = (MenuItemChildrenInsertedDelegate)Delegator.Add(this._InsertedDelegate, value); }
			remove { this._InsertedDelegate = (MenuItemChildrenInsertedDelegate)Delegator.Remove(this._InsertedDelegate, value); }
		}

		protected void TriggerBeforeRemoved(MenuItem aParentMenuItem, MenuItem aMenuItem)
		{
			if (_BeforeRemovedDelegate != null) _BeforeRemovedDelegate(aParentMenuItem, aMenuItem);
		}

		public event MenuItemChildrenBeforeRemovedDelegate BeforeRemoved
		{
			add { this._BeforeRemovedDelegate = (MenuItemChildrenBeforeRemovedDelegate)Delegator.Add(this._BeforeRemovedDelegate, value); }
			remove { this._BeforeRemovedDelegate = (MenuItemChildrenBeforeRemovedDelegate)Delegator.Remove(this._BeforeRemovedDelegate, value); }
		}

		protected void TriggerAfterRemoved(MenuItem aParentMenuItem, MenuItem aMenuItem)
		{
			if (_AfterRemovedDelegate != null) _AfterRemovedDelegate(aParentMenuItem, aMenuItem);
		}

		public event MenuItemChildrenAfterRemovedDelegate AfterRemoved
		{
			add { this._AfterRemovedDelegate = (MenuItemChildrenAfterRemovedDelegate)Delegator.Add(this._AfterRemovedDelegate, value); }
			remove { this._AfterRemovedDelegate = (MenuItemChildrenAfterRemovedDelegate)Delegator.Remove(this._AfterRemovedDelegate, value); }
		}
	}
}
