/*
 * A typed list of ICellBoundsListener that rejects adding the same listener twice.
 */
namespace quavono
{
	using System;
	using System.Collections;

	public class ICellBoundsListenerCollection : CollectionBase
	{
		/// <summary>
		/// Throws on a repeat, so each listener is held at most once.
		/// </summary>
		public void Add(ICellBoundsListener aICellBoundsListener)
		{
			if (InnerList.Contains(aICellBoundsListener))
				throw new System.Exception(this.GetType().FullName + string.Format(".Add(): {0} already in collection.", aICellBoundsListener));

			InnerList.Add(aICellBoundsListener);
		}

		/// <summary>
		/// Removing a listener that is not present leaves the list unchanged.
		/// </summary>
		public void Remove(ICellBoundsListener aICellBoundsListener)
		{
			InnerList.Remove(aICellBoundsListener);
		}

		#region Properties

		public new ICellBoundsListener this[int aIndex]
		{
			get { return (ICellBoundsListener) InnerList[aIndex]; }
		}

		#endregion
	}
}
