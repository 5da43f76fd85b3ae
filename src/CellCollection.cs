/*
 * A typed list of Cell that rejects duplicates and can drop everything from a given index onward.
 */
namespace quavono
{
	using System;
	using System.Collections;

	public class CellCollection : CollectionBase
	{
		public void Add(Cell aCell)
		{
			if (Contains(aCell))
				throw new System.Exception(this.GetType().FullName + string.Format(".Add(): {0} already in collection.", aCell));

			InnerList.Add(aCell);
		}

		public bool Contains(Cell aCell)
		{
			return InnerList.Contains(aCell);
		}

		public void Remove(Cell aCell)
		{
			InnerList.Remove(aCell);
		}

		/// <summary>
		/// Removes every item from aIndex to the end. For example, with 5 cells, Truncate(2) keeps
		/// indexes 0 and 1. An index greater than Count throws.
		/// </summary>
		public void Truncate(int aIndex)
		{
			InnerList.RemoveRange(aIndex, Count - aIndex);
		}

		public int IndexOf(Cell aCell)
		{
			return InnerList.IndexOf(aCell);
		}

		#region Properties
		public new Cell this[int aIndex]
		{
			get {return (Cell) InnerList[aIndex];}
		}

		/// <summary>
		/// Reads index Count - 1, so on an empty collection this throws instead of returning null.
		/// </summary>
		public Cell Last
		{
			get {return this[InnerList.Count-1];}
		}
		#endregion
	}
}
