/*
 * Typed list of data changes that refuses to add the same change instance twice or to remove one
 * it does not hold.
 */
using System;
using System.Collections;

namespace quavono
{
	public class ListBoxModelDataChangeCollection : CollectionBase
	{
		public void Add(ListBoxModelDataChange aValueChange)
		{
			// Contains relies on Equals, which this change type does not override, so two separate
			// changes with equal fields are both accepted.
			if(InnerList.Contains(aValueChange))
			{
				throw new Exception(GetType().FullName + String.Format(".Add(): {0} is already in collection.", aValueChange.GetType().Name));
			}
			InnerList.Add(aValueChange);
		}
		public void Remove(ListBoxModelDataChange aValueChange)
		{
			// A null argument skips the membership check.
			if(aValueChange!=null && !InnerList.Contains(aValueChange))
			{
				throw new Exception(GetType().FullName + String.Format(".Remove(): {0} is not in collection.", aValueChange.GetType().Name));
			}
			InnerList.Remove(aValueChange);
		}
		public ListBoxModelDataChange this[int aIndex]
		{
			get { return (ListBoxModelDataChange)InnerList[aIndex]; }
		}
	}
}
