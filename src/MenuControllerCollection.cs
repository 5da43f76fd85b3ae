/*
 * Keeps an ordered list of menu controllers with no duplicates, and finds one by its menu button
 * or by its menu's accelerator key. Add, Insert and Remove throw a plain Exception when the
 * controller is already present or missing. Each lookup scans from the start and stops at the
 * first match, giving -1 or null when none is found.
 */
using System;
using System.Collections;

namespace quavono 
{
	public class MenuControllerCollection : CollectionBase
	{
 		public void Add(MenuController aMenuController) 
 		{
			// Contains uses Equals, so adding the same controller twice throws instead of adding
			// it.
			if (InnerList.Contains(aMenuController))
                throw new Exception
					(GetType().FullName + String.Format(".Add(): {0} already in collection.", aMenuController.GetType().Name));

			InnerList.Add(aMenuController);
		}

 		public void Insert(int aIndex, MenuController aMenuController) 
 		{
			if (InnerList.Contains(aMenuController))
                throw new Exception
					(GetType().FullName + String.Format(".Add(): {0} already in collection.", aMenuController.GetType().Name));

			InnerList.Insert(aIndex, aMenuController);
		}

		public void Remove(MenuController aMenuController)
		{
			if (!InnerList.Contains(aMenuController))
                throw new Exception
					(GetType().FullName + String.Format(".Remove(): {0} not in collection.", aMenuController.GetType().Name));

			InnerList.Remove(aMenuController);
		}

		public MenuController this[int aIndex]
		{
			get { return (MenuController)InnerList[aIndex]; }
		}

		public MenuController this[Accelerator aAccelerator]
		{
			get { return Find(aAccelerator); }
		}

		/// <summary>
		/// Returns the first controller whose menu accelerator has the same KeyValue, or null.
		/// </summary>
		public MenuController Find(Accelerator aAccelerator)
		{
			int vIndex = IndexOf(aAccelerator);
			if (vIndex != -1)
			{
				return (MenuController) this[vIndex];
			}
			else
			{
				return null;
			}
		}

		public MenuController this[MenuButton aMenuButton]
		{
			get { return Find(aMenuButton); }
		}

		public MenuController Find(MenuButton aMenuButton)
		{
			int vIndex = IndexOf(aMenuButton);
			if (vIndex != -1)
			{
				return (MenuController) this[vIndex];
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Matches on KeyValue, not on the accelerator object; menus with no accelerator are
		/// skipped. Example: controllers whose keys are none, F and F give index 1.
		/// </summary>
		public int IndexOf(Accelerator aAccelerator)
		{
			int  rIndex = -1;
			int  vCount = 0;

			while (rIndex == -1 && vCount < this.Count)
			{
				MenuController vMenuController          = this[vCount];
				Accelerator    vMenuButtonAccelerator   = vMenuController.MenuButton.Menu.Accelerator;

				if (vMenuButtonAccelerator != null && vMenuButtonAccelerator.KeyValue == aAccelerator.KeyValue) rIndex = vCount;
				else vCount++;
			}
			return rIndex;
		}

		/// <summary>
		/// Compares each controller's button with == and returns the first match's index, or -1.
		/// </summary>
		public int IndexOf(MenuButton aMenuButton)
		{
			int  rIndex = -1;
			int  vCount = 0;

			while (rIndex == -1 && vCount < this.Count)
			{
				MenuController MenuController = this[vCount];

				if (MenuController.MenuButton == aMenuButton) rIndex = vCount;
				else vCount++;
			}
			return rIndex;
		}
	}
}
