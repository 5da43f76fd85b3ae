/*
 * A typed list of cell controllers. Add throws on a controller already held, and Remove throws on
 * one not held; both tests use ArrayList equality.
 */
using System;
using System.Collections;

namespace quavono
{
	/// <summary>
	/// Both error messages embed the controller's ToString text.
	/// </summary>
	public class ICellControllerCollection : CollectionBase
	{
		public void Add(ICellController aICellController)
		{
			if (Contains(aICellController))
			{
				throw new Exception(GetType().FullName + string.Format(".Add(): {0} already in collection.", aICellController));
			}

			InnerList.Add(aICellController);
		}

		public bool Contains(ICellController aICellController)
		{
			return InnerList.Contains(aICellController);
		}
		
		public void Remove(ICellController aICellController)
		{
			if (! Contains(aICellController))
			{
				throw new Exception(GetType().FullName + string.Format(".Remove(): {0} not in collection.", aICellController));
			}
			
			InnerList.Remove(aICellController);
		}

		public ICellController this[int aIndex]
		{
			get
			{
				return (ICellController) InnerList[aIndex];
			}
		}
	}
}
