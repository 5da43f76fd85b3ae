/*
 * Keeps an ordered list of delegates. Add, Find and Remove match entries by target and method name
 * through IndexOf. Add rejects a match and Remove rejects a miss, both by throwing. Insert checks
 * only plain delegate equality.
 */
using System;
using System.Collections;

namespace quavono
{
	public class DelegateCollection : CollectionBase
	{
		public void Add(Delegate aDelegate)
		{
			int index = IndexOf(aDelegate);
			if (index != -1) {
				throw new Exception(this.GetType().FullName + String.Format(".Add(): {0} already in collection.",aDelegate.GetType().Name));
			}
			InnerList.Add(aDelegate);
		}
		
		public void Insert(int aIndex, Delegate aDelegate)
		{
			if (InnerList.Contains(aDelegate)) {
				throw new Exception(this.GetType().FullName + String.Format(".Insert(): {0} is already in the collection",aDelegate.GetType().Name));
			}
			InnerList.Insert(aIndex,aDelegate);
		}
		
		/// <summary>
		/// Linear scan that stops at the first entry with the same target reference and the same
		/// method name, so two same-named methods on one target count as one. Returns -1 when
		/// nothing matches, including on an empty list.
		/// </summary>
		public int IndexOf(Delegate aDelegate)
		{
			int foundAt = -1;
			int count = 0;
			while ((foundAt == -1) && (count < this.Count)) {
			    Delegate checkDelegate = (Delegate) this[count];
				if ((checkDelegate.Target == aDelegate.Target) && 
					(checkDelegate.Method.Name == aDelegate.Method.Name)) {
					foundAt = count;	
				} else {
					count++;
				}
			}
			return foundAt;	
		}
		
	    /// <summary>
	    /// Returns the stored entry, which can be a different delegate instance from the one
	    /// passed, or null when none matches.
	    /// </summary>
	    public Delegate Find(Delegate aDelegate)
	    {
			int foundAt = IndexOf(aDelegate);
			if (foundAt != -1) {
				return this[foundAt];	
			}
			return null;
	    }
		
	    public void Remove(Delegate aDelegate)
	    {
			int index = IndexOf(aDelegate);
			if (index == -1) {
				throw new Exception(this.GetType().FullName + String.Format(".Remove(): {0} not in collection.",aDelegate.GetType().Name));
			}
			InnerList.RemoveAt(index);
	    }
		
		public Delegate this[int aIndex] {
			get { return ((Delegate) InnerList[aIndex]); }
		}
	}
}
