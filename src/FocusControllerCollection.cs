/*
 * Ordered list of focus controllers in which Add rejects duplicates and Remove rejects absent
 * entries, both by throwing. Controllers can also be looked up by their control or moved to a new
 * position.
 */
using System;
using System.Collections;

namespace quavono
{
	public class FocusControllerCollection : CollectionBase
	{
		public void Add(FocusController aFocusController)
		{
			if (InnerList.Contains(aFocusController)) {
				throw new Exception(this.GetType().FullName + String.Format(".Add(): {0} already in collection.",aFocusController.GetType().Name));
			}
			InnerList.Add(aFocusController);
		}
		
		public void Remove(FocusController aFocusController)
		{
			if (!InnerList.Contains(aFocusController)) {
				throw new Exception(this.GetType().FullName + String.Format(".Remove(): {0} not in collection.",aFocusController.GetType().Name));
			}
			InnerList.Remove(aFocusController);
		}		
		
		/// <summary>
		/// Insert does no duplicate check.
		/// </summary>
		public void Insert(int aIndex, FocusController aFocusController)
		{
			InnerList.Insert(aIndex,aFocusController);
		}
		
		public int IndexOf(FocusController aFocusController)
		{
			return InnerList.IndexOf(aFocusController);
		}
		
		public bool Contains(FocusController aFocusController)
		{
			return InnerList.Contains(aFocusController);
		}
		
		/// <summary>
		/// Returns the index of the first controller whose control is the same reference, or -1.
		/// </summary>
		public int IndexOf(Control aControl)
		{
			int foundAt = -1;
			int count = 0;
			while ((foundAt == -1) && (count < this.Count)) {
			    FocusController checkFocusController = (FocusController) this[count];
				if (checkFocusController.Control == aControl) {
					foundAt = count;	
				} else {
					count++;
				}
			}
			return foundAt;	
		}
		
	    /// <summary>
	    /// Returns null when no controller holds this control.
	    /// </summary>
	    public FocusController Find(Control aControl)
	    {
			int foundAt = IndexOf(aControl);
			if (foundAt != -1) {
				return this[foundAt];	
			}
			return null;
	    }
		
		/// <summary>
		/// The target index counts positions after removal. With [A,B,C], moving A to 2 gives
		/// [B,C,A].
		/// </summary>
		public void Move(FocusController aFocusController, int aMoveToIndex)
		{
			int index = IndexOf(aFocusController);
			if (index == -1) {
				throw new Exception(this.GetType().FullName + ".Move() FocusController not found in collection");
			}
			// Valid targets run from 0 to Count inclusive, checked before removal; Count means the
			// end.
			if ( (aMoveToIndex < 0) || (aMoveToIndex > Count) ) {
				throw new Exception(this.GetType().FullName + String.Format(".Move() {0} move to index is not valid",aMoveToIndex));
			}
			if (aMoveToIndex == Count) {
				RemoveAt(index);
				Add(aFocusController);
			} else {
				RemoveAt(index);
				Insert(aMoveToIndex,aFocusController);
			}
		}
		
		public FocusController this[int aIndex] {
			get { return (FocusController) InnerList[aIndex]; }
		}      

		public FocusController this[Control aControl] {
			get { return Find(aControl); }
		}      
	}
}
