/*
 * An ordered list of menu buttons that rejects a duplicate Add and the removal of an absent
 * button, both by throwing. It can also look a button up by its Menu.
 */
using System;
using System.Collections;

namespace quavono
{
	public class MenuButtonCollection : CollectionBase
	{
		public void Add(MenuButton aMenuButton)
		{
			if (InnerList.Contains(aMenuButton))
				throw new Exception(GetType().FullName + 
					String.Format(".Add(): {0} already in collection.", aMenuButton.GetType().Name));
			InnerList.Add(aMenuButton);
		}

		public MenuButton Find(Menu aMenu)
		{
			int index = IndexOf(aMenu);
			if (index != -1)
				return this[index];
			return null;
		}

		public int IndexOf(MenuButton aMenuButton)
		{
			return InnerList.IndexOf(aMenuButton);
		}

		public int IndexOf(Menu aMenu)
		{
			// A linear scan that stops at the first button whose Menu is the same reference. It
			// returns -1 when none match, which Find and the Menu indexer turn into null.
			int result = -1;
			int i = 0;
			while (result == -1 && i < Count)
			{
				MenuButton menuMenuButton = this[i];
				if (menuMenuButton.Menu == aMenu)
					result = i;
				else
					i++;
			}
			return result;
		}

		public void Insert(int aIndex, MenuButton aMenuButton)
		{
			// Unlike Add, this does no membership check.
			InnerList.Insert(aIndex, aMenuButton);
		}

		public void Remove(MenuButton aMenuButton)
		{
			if (!InnerList.Contains(aMenuButton))
				throw new Exception(GetType().FullName +
					String.Format(".Remove(): {0} not in collection.", aMenuButton.GetType().Name));
			InnerList.Remove(aMenuButton);
		}

		public MenuButton this[int aIndex]
		{
			get
			{
				return (MenuButton)InnerList[aIndex];
			}
		}

		public MenuButton this[Menu aMenu]
		{
			get
			{
				return Find(aMenu);
			}
		}

	}
}
