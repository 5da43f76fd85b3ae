/*
 * A typed list of CellBinderHint that rejects adding the same hint twice.
 */
namespace quavono
{
	using System;
	using System.Collections;

	public class CellBinderHintCollection : CollectionBase
	{
		/// <summary>
		/// Throws if this exact hint is already present, so each hint appears at most once.
		/// </summary>
		public void Add(CellBinderHint aCellBinderHint)
		{
			if (InnerList.Contains(aCellBinderHint))
				throw new System.Exception(this.GetType().FullName + string.Format(".Add(): {0} already in collection.", aCellBinderHint));

			InnerList.Add(aCellBinderHint);
		}

		public void Remove(CellBinderHint aCellBinderHint)
		{
			InnerList.Remove(aCellBinderHint);
		}
		#region Properties

		public new CellBinderHint this[int aIndex]
		{
			get {return (CellBinderHint) InnerList[aIndex];}
		}

		#endregion
	}
}
