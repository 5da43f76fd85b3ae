/*
 * A typed list of CellBinder with duplicate rejection and linear lookups by far dimension or far
 * cell.
 */
namespace quavono
{
	using System;
	using System.Collections;

	public class CellBinderCollection : CollectionBase
	{
		/// <summary>
		/// Contains relies on ArrayList.Contains, so adding an instance already in the list throws.
		/// </summary>
		public void Add(CellBinder aCellBinder)
		{
			if (Contains(aCellBinder))
				throw new System.Exception(this.GetType().FullName + string.Format(".Add(): {0} already in collection.", aCellBinder));

			InnerList.Add(aCellBinder);
		}

		public bool Contains(CellBinder aCellBinder)
		{
			return InnerList.Contains(aCellBinder);
		}

		/// <summary>
		/// Scans from the start and returns the index of the first binder whose far edge has the
		/// given dimension, or -1 when none matches or the list is empty.
		/// </summary>
		public int IndexOf(AtomDimension aFarDimension)
		{
			bool found = false;
			int retVal = 0;
			while (!found && retVal < InnerList.Count)
			{
				CellBinder x = (CellBinder) this[retVal];

				if (x.FarAtom.Dimension == aFarDimension)
					found = true;
				else
					retVal++;
			}

			if (!found)
				retVal = -1;

			return retVal;
		}

		/// <summary>
		/// Compares far cells with ==, so the match is by reference unless Cell overloads the
		/// operator. Returns the first match, or -1.
		/// </summary>
		public int IndexOf(Cell aFarCell)
		{
			bool found = false;
			int retVal = 0;
			while (!found && retVal < InnerList.Count)
			{
				CellBinder x = (CellBinder) this[retVal];

				if (x.FarCell == aFarCell)
					found = true;
				else
					retVal++;
			}

			if (!found)
				retVal = -1;

			return retVal;
		}

		public CellBinder Find(AtomDimension aFarDimension)
		{
			CellBinder retVal = null;
			int i = IndexOf(aFarDimension);
			if (i != -1)
			{
				retVal = (CellBinder) this[i];
			}
			return retVal;
		}

		/// <summary>
		/// Returns null instead of throwing when no binder points to the cell. Cell.TransferBinders
		/// uses the result without checking it.
		/// </summary>
		public CellBinder Find(Cell aFarCell)
		{
			CellBinder retVal = null;
			int i = IndexOf(aFarCell);
			if (i != -1)
			{
				retVal = (CellBinder) this[i];
			}
			return retVal;
		}

		public void Remove(CellBinder aCellBinder)
		{
			InnerList.Remove(aCellBinder);
		}


		#region Properties
		public new CellBinder this[int aIndex]
		{
			get {return (CellBinder) InnerList[aIndex];}
		}
		#endregion
		
	}
}
