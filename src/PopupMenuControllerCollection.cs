/*
 * Holds PopupMenuControllers as a list that refuses duplicates and can find a controller by the
 * exact runtime type of its model. Add and Insert throw when the controller is already present,
 * and Remove throws when it is absent. Lookup by type goes through IndexOf, and Find and the type
 * indexer return null when nothing matches.
 */
using System;
namespace quavono
{
	public class PopupMenuControllerCollection : System.Collections.CollectionBase
	{
		public PopupMenuControllerCollection()
		{
		}

		public void Add(PopupMenuController aPopupMenuController)
		{
			// Containment uses the list's equality check, so adding the same controller twice
			// throws instead of adding a second entry.
			if (InnerList.Contains(aPopupMenuController))
			{
				throw new System.Exception(GetType().FullName + string.Format(".Add(): {0} already in collection." , aPopupMenuController.GetType().Name));
			}
			InnerList.Add(aPopupMenuController);
		}

		public void Insert(int aIndex, PopupMenuController aPopupMenuController)
		{
			if (InnerList.Contains(aPopupMenuController))
			{
				throw new System.Exception(GetType().FullName + string.Format(".Add(): {0} already in collection." , aPopupMenuController.GetType().Name));
			}
			InnerList.Insert(aIndex, aPopupMenuController);
		}

		public void Remove(PopupMenuController aPopupMenuController)
		{
			if (!InnerList.Contains(aPopupMenuController))
			{
				throw new System.Exception(GetType().FullName + string.Format(".Remove(): {0} not in collection." , aPopupMenuController.GetType().Name));
			}
			InnerList.Remove(aPopupMenuController);
		}

		public PopupMenuController this [int aIndex]
		{
			get
			{
				return (PopupMenuController) InnerList[aIndex];
			}
		}

		public PopupMenuController this[Type aPopupMenuModelType]
		{
			get
			{
				return Find(aPopupMenuModelType);
			}
		}

		public PopupMenuController Find(Type aPopupMenuModelType)
		{
			int controllerIndex = IndexOf(aPopupMenuModelType);
			// Translates IndexOf's -1 into null.
			if (controllerIndex != -1)
			{
				return this[controllerIndex];
			}
			return null;
		}

		/// <summary>
		/// Scans in order and stops at the first controller whose model's runtime type equals the
		/// given type exactly; a model of a derived type does not match its base type. Example: for
		/// models of types A, B, B, IndexOf(B) returns 1, and IndexOf(C) returns -1.
		/// </summary>
		public int IndexOf(Type aPopupMenuModelType)
		{
			int index = -1;
			int i = 0;
			while (index == -1 && i < Count)
			{
				PopupMenuController popupMenuController = this[i];
				if (popupMenuController.Model.GetType() == aPopupMenuModelType)
				{
					index = i;
				}
				else
				{
					i++;
				}
			}
			return index;
		}
	}
}
