/*
 * A typed list of divider visibility listeners. Add throws on a listener already present, while
 * Remove silently ignores an absent one, as ArrayList.Remove does.
 */
using System;
using System.Collections;
using quavono;

namespace quavono
{
	public class IDividerVisibilityListenerCollection : CollectionBase
	{
		public void Add(IDividerVisibilityListener aIDividerVisibilityListener)
		{
			if (InnerList.Contains(aIDividerVisibilityListener))
			{
				throw new Exception(GetType().FullName + string.Format(".Add(): {0} already in collection.", aIDividerVisibilityListener));
			}

			InnerList.Add(aIDividerVisibilityListener);
		}

		public void Remove(IDividerVisibilityListener aIDividerVisibilityListener)
		{
			InnerList.Remove(aIDividerVisibilityListener);
		}
		
		public bool Contains(IDividerVisibilityListener aIDividerVisibilityListener)
		{
			return InnerList.Contains(aIDividerVisibilityListener);
		}

		/// <summary>
		/// The cast throws InvalidCastException only if something else was stored in InnerList.
		/// </summary>
		public IDividerVisibilityListener this[int aIndex]
		{
			get
			{
				return (IDividerVisibilityListener) InnerList[aIndex];
			}
		}
	}
}
