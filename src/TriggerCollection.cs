/*
 * An ordered list of triggers that rejects duplicates, finds a trigger by the control it is bound
 * to, and raises Added or Removed after a successful Add or Remove. Only these two methods raise
 * the events; Clear and RemoveAt, inherited from CollectionBase, change the list without raising
 * Removed.
 */
using System;
using System.Collections;

namespace quavono
{
	
	public class TriggerCollection : CollectionBase
	{
		private TriggerAddedDelegate _AddedDelegate;
		private TriggerRemovedDelegate _RemovedDelegate;
		
		public void Add(Trigger aTrigger)
		{
			if(InnerList.Contains(aTrigger))
			{
				// For example, adding the same RightMouseDownMoveTrigger twice throws
				// "quavono.TriggerCollection.Add(): RightMouseDownMoveTrigger is already in the
				// collection" and leaves the list unchanged.
				throw new Exception(GetType().FullName+String.Format(".Add(): {0} is already in the collection", aTrigger.GetType().Name));
			}
			InnerList.Add(aTrigger);
			
			TriggerAdded(aTrigger);
		}

		public void Remove(Trigger aTrigger)
		{
			if(!InnerList.Contains(aTrigger))
			{
				throw new Exception(GetType().FullName+String.Format(".Remove(): {0} not in the collection", aTrigger.GetType().Name));
			}
			InnerList.Remove(aTrigger);

			TriggerRemoved(aTrigger);
		}

		public Trigger Find(Control aControl)
		{
			int aIndex = IndexOf(aControl);
			
			if(aIndex != -1)
			{
				return this[aIndex];
			}
			
			return null;
		}
		
		public int IndexOf(Trigger aTrigger)
		{
			return InnerList.IndexOf(aTrigger);
		}
		
		/// <summary>
		/// A linear scan that stops at the first trigger whose Control equals aControl under ==.
		/// With triggers bound to X and then Y, asking for Y checks index 0, moves on, matches at
		/// index 1 and returns 1; it returns -1 if nothing matches.
		/// </summary>
		public int IndexOf(Control aControl)
		{
			int aReturn = -1;
			int aIndex = 0;
			
			while((aReturn == -1) && (aIndex < Count))
			{
				Trigger aTrigger = (this as TriggerCollection)[aIndex];
				if(aTrigger.Control == aControl)
				{
					aReturn = aIndex;
				}
				else
				{
					aIndex++;
				}
			}
			return aReturn;
		}
		
		public void Sort(IComparer aIComparer)
		{
			InnerList.Sort(aIComparer);
		}
		
		public Trigger this[int aIndex]
		{
			get
			{
				return InnerList[aIndex] as Trigger;
			}
		}

		public Trigger this[Control aControl]
		{
			get
			{
				return Find(aControl);
			}
		}
		
		protected void TriggerAdded(Trigger aTrigger)
		{
			if(_AddedDelegate != null)
			{
				_AddedDelegate(aTrigger);
			}
		}
		
		public event TriggerAddedDelegate Added
		{
			add
			{
				_AddedDelegate = (TriggerAddedDelegate)Delegator.Add(_AddedDelegate, value);
			}
			remove
			{
				_AddedDelegate = (TriggerAddedDelegate)Delegator.Remove(_AddedDelegate, value);
			}
		}
		
		protected void TriggerRemoved(Trigger aTrigger)
		{
			if(_RemovedDelegate != null)
			{
				_RemovedDelegate(aTrigger);
			}
		}
		
		public event TriggerRemovedDelegate Removed
		{
			add
			{
				_RemovedDelegate = (TriggerRemovedDelegate)Delegator.Add(_RemovedDelegate, value);
			}
			remove
			{
				_RemovedDelegate = (TriggerRemovedDelegate)Delegator.Remove(_RemovedDelegate, value);
			}
		}
	}
}
