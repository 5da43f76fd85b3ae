/*
 * A typed list of MatrixColumn objects built on CollectionBase that refuses duplicates and absent
 * removals and adds lookup by column name. The name indexer and Find return null when no column
 * matches, while the int indexer throws for a bad index.
 */
using System; 
using System.Collections; 

namespace quavono
{

#region Concrete Classes

public class MatrixColumnCollection : System.Collections.CollectionBase
{
	//--------------------------------------------------
	public void Add(MatrixColumn aMatrixColumn)
	{
		// no more then one
		if (InnerList.Contains(aMatrixColumn))
			throw new Exception(GetType().FullName + string.Format(".Add(): {0} is already in the collection", aMatrixColumn.GetType().Name));
		
		InnerList.Add(aMatrixColumn);
	}
	//--------------------------------------------------
	public int IndexOf(MatrixColumn aMatrixColumn)
	{
		return InnerList.IndexOf(aMatrixColumn);
	}
	//--------------------------------------------------
	public int IndexOf(string aColumnName)
	{
		int lResult = -1;
		int I = 0;
		// Linear scan; on a match continue skips the increment and the lResult test ends the loop,
		// so the first column with that name wins, e.g. columns named A at 1 and 3 give 1.
		while (lResult == -1 && I < Count)
		{
			MatrixColumn lColumn = this[I];
			// String equality here is ordinal and case-sensitive.
			if (lColumn.Name == aColumnName)
			{
				lResult = I;
				continue;
			}

			I++;
		}

		return lResult;		
	}
	//--------------------------------------------------
	public MatrixColumn Find(string aColumnName)
	{
		int lIndex = IndexOf(aColumnName);
		if (lIndex != -1)
		{
			return this[lIndex];
		}

		return null;
	}
	//--------------------------------------------------
	public void Remove(MatrixColumn aMatrixColumn)
	{
		if (!InnerList.Contains(aMatrixColumn))
			throw new Exception(GetType().FullName + string.Format(".Remove(): {0} not in the collection", aMatrixColumn.GetType().Name));

		InnerList.Remove(aMatrixColumn);
	}
	//--------------------------------------------------
	public void Sort()
	{
		// Sort without a comparer relies on the columns' own IComparable ordering.
		InnerList.Sort();
	}
	//--------------------------------------------------
	public void Sort(IComparer aIComparer)
	{
		InnerList.Sort(aIComparer);
	}
	//--------------------------------------------------
	public MatrixColumn this[int aIndex]
	{
		get{ return (MatrixColumn)InnerList[aIndex]; }
	}
	//--------------------------------------------------
	public MatrixColumn this[string aColumnName]
	{
		get{ return Find(aColumnName); }
	}
	//--------------------------------------------------
}

#endregion Concrete Classes

}
