/*
 * Orders menu item buttons by the top edge of their bounds, for use wherever an IComparer over
 * MenuItemButton is taken.
 */
using System;
using System.Collections;

namespace quavono
{
	public class MenuItemButtonTopSorter : IComparer
	{
		// IComparer

		int IComparer.Compare(object aObject1, object aObject2)
		{
			// Any argument that is not a MenuItemButton throws instead of being compared.
			if (!(aObject1 is MenuItemButton))
				throw new Exception
					(GetType().FullName + String.Format(".Compare(): {0} is not {1}", aObject1.GetType().Name, typeof(MenuItemButton).Name));

			if (!(aObject2 is MenuItemButton))
				throw new Exception
					(GetType().FullName + String.Format(".Compare(): {0} is not {1}", aObject2.GetType().Name, typeof(MenuItemButton).Name));

			MenuItemButton vButton1 = (MenuItemButton)aObject1;
			MenuItemButton vButton2 = (MenuItemButton)aObject2;

			// Ascending by top: a button at top 20 sorts before one at top 40, and equal tops
			// compare as 0.
			return vButton1.Bounds.Top.CompareTo(vButton2.Bounds.Top);
		}
	}
}
