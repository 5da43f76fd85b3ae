/*
 * A typed list of MatrixCell objects built on CollectionBase that refuses a cell already present
 * on Add or Insert and throws when asked to remove a cell that is absent. The indexer has no
 * setter, so cells enter the list only through Add or Insert.
 */
using System;
using System.Collections;

namespace quavono
{

#region Concrete Classes

public class MatrixCellCollection : System.Collections.CollectionBase
{
	//--------------------------------------------------
	public void Add(MatrixCell aMatrixCell)
	{
		// no more then one
		if (InnerList.Contains(aMatrixCell))
			throw new Exception(GetType().FullName + string.Format(".Add(): {0} is already in the collection", aMatrixCell.GetType().Name));
		
		InnerList.Add(aMatrixCell);
	}
	//--------------------------------------------------
	public int IndexOf(MatrixCell aMatrixCell)
	{
		return InnerList.IndexOf(aMatrixCell);
	}
	//--------------------------------------------------
	public void Insert(int aIndex, MatrixCell aMatrixCell)
	{
		// no more then one
		if (InnerList.Contains(aMatrixCell))
			throw new Exception(GetType().FullName + string.Format(".Insert(): {0} is already in the collection", aMatrixCell.GetType().Name));
		
		// aIndex may run from 0 to Count, where Count appends; any other index makes the ArrayList
		// throw.
		InnerList.Insert(aIndex, aMatrixCell);
	}
	//--------------------------------------------------
	public void Remove(MatrixCell aMatrixCell)
	{
		if (!InnerList.Contains(aMatrixCell))
			throw new Exception(GetType().FullName + string.Format(".Remove(): {0} not in the collection", aMatrixCell.GetType().Name));

		InnerList.Remove(aMatrixCell);
	}
	//--------------------------------------------------
	public void Sort(IComparer aIComparer)
	{
		// The order comes wholly from aIComparer; ArrayList.Sort is not stable, so cells that
		// compare equal may change places.
		InnerList.Sort(aIComparer);
	}
	//--------------------------------------------------
	public MatrixCell this[int aIndex]
	{
		// An index outside 0 to Count minus one throws ArgumentOutOfRangeException from the inner
		// list.
		get{ return (MatrixCell)InnerList[aIndex]; }
	}
	//--------------------------------------------------
}

#endregion Concrete Classes

}
