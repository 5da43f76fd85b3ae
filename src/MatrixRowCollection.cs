/*
 * A typed list of MatrixRow objects built on CollectionBase that refuses duplicates and absent
 * removals and can find a row by its data object. The params constructor adds rows in the given
 * order through Add, so a row repeated in the arguments throws.
 */
using System; 
using System.Collections;

namespace quavono
{

#region Concrete Classes

public class MatrixRowCollection : System.Collections.CollectionBase 
{
	//--------------------------------------------------
	public MatrixRowCollection()
	{
	}
	//--------------------------------------------------
	public MatrixRowCollection(params MatrixRow[] aRows)
	{
		foreach(MatrixRow lRow in aRows)
		{
			Add(lRow);
		}
	}
	//--------------------------------------------------
	public void Add(MatrixRow aMatrixRow)
	{
		// no more then one
		if (InnerList.Contains(aMatrixRow))
			throw new Exception(GetType().FullName + string.Format(".Add(): {0} is already in the collection", aMatrixRow.GetType().Name));
		
		InnerList.Add(aMatrixRow);
	}
	//--------------------------------------------------
	public MatrixRow Find(object aData)
	{
		// Returns null when no row holds aData, so the object indexer also yields null rather than
		// throwing.
		int lIndex = IndexOf(aData);
		if (lIndex != -1)
		{
			return this[lIndex];
		}

		return null;
	}
	//--------------------------------------------------
	public int IndexOf(object aData)
	{
		int lResult = -1;
		int I = 0;
		while (I < this.Count && lResult == -1)
		{
			MatrixRow lRow = this[I];
			// Data is compared with == on object, which is reference equality, so boxing 5 twice
			// gives two objects and looking up a fresh box of 5 returns -1.
			if (lRow.Data == aData)
			{
				lResult = I;
				continue;
			}

			I++;
		}

		return lResult;		
	}
	//--------------------------------------------------
	public int IndexOf(MatrixRow aMatrixRow)
	{
		return InnerList.IndexOf(aMatrixRow);
	}
	//--------------------------------------------------
	public void Insert(int aIndex, MatrixRow aMatrixRow)
	{
		// no more then one
		if (InnerList.Contains(aMatrixRow))
			throw new Exception(GetType().FullName + string.Format(".Add(): {0} is already in the collection", aMatrixRow.GetType().Name));
		
		// aIndex from 0 to Count is accepted; any other index makes the ArrayList throw.
		InnerList.Insert(aIndex, aMatrixRow);
	}
	//--------------------------------------------------
	public void Remove(MatrixRow aMatrixRow)
	{
		if (!InnerList.Contains(aMatrixRow))
			throw new Exception(GetType().FullName + string.Format(".Remove(): {0} not in the collection", aMatrixRow.GetType().Name));

		InnerList.Remove(aMatrixRow);
	}
	//--------------------------------------------------
	public void Sort()
	{
		// Uses MatrixRow's IComparable, which orders rows by natural order index.
		InnerList.Sort();
	}
	//--------------------------------------------------
	public void Sort(IComparer aIComparer)
	{
		InnerList.Sort(aIComparer);
	}
	//--------------------------------------------------
	public MatrixRow this[int aIndex]
	{
		get{ return (MatrixRow)InnerList[aIndex]; }
	}
	//--------------------------------------------------
	public MatrixRow this[object aData]
	{
		// An int argument picks the int indexer by overload resolution; this data lookup runs for
		// other types or a value already typed as object.
		get{ return Find(aData); }
	}
	//--------------------------------------------------	
}
//----------------------------------------------------------------------------------------------------

#endregion Concrete Classes

}
