/*
 * Keeps a list of menu item button triggers with no duplicates and finds the trigger for a given
 * menu item. Add and Remove throw a plain Exception for a duplicate or missing trigger. Find
 * returns null and IndexOf returns -1 when no trigger has the item.
 */
using System;
using System.Collections;

namespace quavono 
{
	public class MenuItemButtonTriggerCollection : CollectionBase
	{
 		public void Add(MenuItemButtonTrigger aButtonTrigger) 
 		{
			// Contains uses Equals, so a trigger already in the list is refused with an exception.
			if (InnerList.Contains(aButtonTrigger))
                throw new Exception
					(GetType().FullName + String.Format(".Add(): {0} already in collection.", aButtonTrigger.GetType().Name));

			InnerList.Add(aButtonTrigger);
		}

		public MenuItemButtonTrigger this[int aIndex]
		{
			get { return (MenuItemButtonTrigger)InnerList[aIndex]; }
		}

		public MenuItemButtonTrigger this[MenuItem aMenuItem]
		{
			get { return Find(aMenuItem); }
		}

		public MenuItemButtonTrigger Find(MenuItem aMenuItem)
		{
			int vIndex = IndexOf(aMenuItem);
			if (vIndex != -1)
			{
				return (MenuItemButtonTrigger) this[vIndex];
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Scans in list order and stops at the first trigger whose MenuItem is the given item.
		/// </summary>
		public int IndexOf(MenuItem aMenuItem)
		{
			int  rIndex = -1;
			int  vCount = 0;
			MenuItemButtonTrigger vButtonTrigger;
			while (vCount < Count && rIndex == -1)
			{
				vButtonTrigger = this[vCount];
				if (vButtonTrigger.MenuItem == aMenuItem) 
				{
					rIndex = vCount;
				}
				else 
				{
					vCount ++;
				}
			}
			return rIndex;
		}

		public void Remove(MenuItemButtonTrigger aButtonTrigger)
		{
			if (!InnerList.Contains(aButtonTrigger))
                throw new Exception
					(GetType().FullName + String.Format(".Remove(): {0} not in collection.", aButtonTrigger.GetType().Name));

			InnerList.Remove(aButtonTrigger);
		}
	}
}
