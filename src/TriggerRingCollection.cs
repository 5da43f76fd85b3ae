/*
 * An ordered list of trigger rings. Add and Insert refuse duplicates, and Remove refuses a ring
 * the list does not hold; each case throws a plain Exception.
 */
using System;
using System.Collections;

namespace quavono
{
	public class TriggerRingCollection : CollectionBase
	{
		public void Add(TriggerRing aTriggerRing)
		{
			if(InnerList.Contains(aTriggerRing))
			{
				throw new Exception(GetType().FullName+String.Format(".Add(): {0} is already in the collection", aTriggerRing.GetType().Name));
			}
			InnerList.Add(aTriggerRing);
		}
		
		public void Insert(int aIndex, TriggerRing aTriggerRing)
		{
			if(InnerList.Contains(aTriggerRing))
			{
				throw new Exception(GetType().FullName+String.Format(".Insert(): {0} is already in the collection", aTriggerRing.GetType().Name));
			}
			// aIndex may range from 0 to Count; outside that range, ArrayList throws
			// ArgumentOutOfRangeException.
			InnerList.Insert(aIndex, aTriggerRing);
		}

		public void Remove(TriggerRing aTriggerRing)
		{
			if(!InnerList.Contains(aTriggerRing))
			{
				throw new Exception(GetType().FullName+String.Format(".Remove(): {0} not in the collection", aTriggerRing.GetType().Name));
			}
			InnerList.Remove(aTriggerRing);
		}

		public TriggerRing this[int aIndex]
		{
			get
			{
				return InnerList[aIndex] as TriggerRing;
			}
		}
	}
}
