/*
 * A typed list of resize-complete listeners. Add throws on a duplicate, Remove ignores a listener
 * that is not present, and the indexer casts the stored item back.
 */
using System;
using System.Collections;

namespace quavono
{
	public class IFormResizeCompleteCollection : CollectionBase
	{
		public void Add(IFormResizeComplete aIFormResizeComplete)
		{
			if (InnerList.Contains(aIFormResizeComplete))
			{
				throw new Exception(GetType().FullName + string.Format(".Add(): {0} already in collection.", aIFormResizeComplete));
			}

			InnerList.Add(aIFormResizeComplete);
		}

		public void Remove(IFormResizeComplete aIFormResizeComplete)
		{
			InnerList.Remove(aIFormResizeComplete);
		}

		public IFormResizeComplete this[int aIndex]
		{
			get
			{
				return (IFormResizeComplete) InnerList[aIndex];
			}
		}
	}
}
