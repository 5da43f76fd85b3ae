/*
 * Keeps MenuItemChildrenVisibleSensor objects in a list, refusing duplicates, and finds one by the
 * parent it watches. Add throws System.Exception when the same instance is already present, and
 * Remove throws when it is absent; the message names the collection and sensor types. Find and the
 * MenuItem indexer return the first sensor whose ParentMenuItem equals the given item, or null
 * when none does.
 */
using System;
namespace quavono
{
	public class MenuItemChildrenVisibleSensorCollection : System.Collections.CollectionBase
	{
		public void Add(MenuItemChildrenVisibleSensor aMenuItemChildrenVisibleSensor)
		{
			if (this.InnerList.Contains(aMenuItemChildrenVisibleSensor))
			{
				throw new System.Exception(this.GetType().FullName + String.Format(".Add(): {0} already in collection.", aMenuItemChildrenVisibleSensor.GetType().Name));
			}
			this.InnerList.Add(aMenuItemChildrenVisibleSensor);
		}

		public void Remove(MenuItemChildrenVisibleSensor aMenuItemChildrenVisibleSensor)
		{
			if (!this.InnerList.Contains(aMenuItemChildrenVisibleSensor))
			{
				throw new System.Exception(this.GetType().FullName + String.Format(".Remove(): {0} not in collection.", aMenuItemChildrenVisibleSensor.GetType().Name));
			}
			this.InnerList.Remove(aMenuItemChildrenVisibleSensor);
		}

		public bool Contains(MenuItemChildrenVisibleSensor aMenuItemChildrenVisibleSensor)
		{
			return (this.InnerList.Contains(aMenuItemChildrenVisibleSensor));
		}

		public MenuItemChildrenVisibleSensor Find(MenuItem aMenuItem)
		{
			int index = this.IndexOf(aMenuItem);
			if (index != -1)
			{
				return this[index];
			}
			return null;
		}

		public int IndexOf(MenuItem aMenuItem)
		{
			int result = -1;
			int currIndex = 0;
			// The loop ends either on the first match, leaving currIndex at that position, or
			// after the last entry with result still -1. An empty list returns -1 without entering
			// the loop.
			while ((result == -1) && (currIndex < this.Count))
			{
				MenuItemChildrenVisibleSensor currMenuItemChildrenVisibleSensor = this[currIndex];
				if (currMenuItemChildrenVisibleSensor.ParentMenuItem == aMenuItem)
				{
					result = currIndex;
				}
				else
				{
					currIndex++;
				}
			}
			return result;
		}

		public MenuItemChildrenVisibleSensor this[int aIndex]
		{
			get { return (MenuItemChildrenVisibleSensor)this.InnerList[aIndex]; }
		}

		public MenuItemChildrenVisibleSensor this[MenuItem aMenuItem]
		{
			get { return this.Find(aMenuItem); }
		}
	}
}
