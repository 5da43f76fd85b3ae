/*
 * Typed list of matchers that throws a plain Exception when Add gets a matcher already present or
 * Remove gets one that is absent, judged by Equals through InnerList.Contains.
 */
using System;
using System.Collections;

namespace quavono
{
	/// <summary>
	/// Summary description for MatchStickCollection.
	/// </summary>
	public class MatchStickCollection : CollectionBase
	{
		public MatchStickCollection()
		{
		}
		public void Add(MatchStick aEntry)
		{
			if (InnerList.Contains(aEntry)) throw 
				new Exception(GetType().FullName + string.Format(".Add(): {0} is already in collection", aEntry));
			InnerList.Add(aEntry);
		}
		public void Remove(MatchStick aEntry)
		{
			if (!InnerList.Contains(aEntry)) throw
				new Exception(GetType().FullName + string.Format(".Remove(): {0} not in collection",aEntry));
			InnerList.Remove(aEntry);
		}
		
		/// <summary>
		/// Read-only indexer; an index outside the list throws ArgumentOutOfRangeException.
		/// </summary>
		public MatchStick this[int aIndex]
		{
			get
			{
				return (MatchStick) InnerList[aIndex];
			}
		}
	}
}
