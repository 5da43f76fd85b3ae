/*
 * Holds one value change as a read-only triple of column index, row index and data, plus a typed
 * collection of such changes. The collection refuses to add an instance it already holds and to
 * remove one it lacks. Since the class does not override Equals, both checks go by object
 * identity.
 */
using System;

namespace quavono
{
	public class MatrixValueChange
	{
		private int _ColumnIndex;
		private int _RowIndex;
		private object _Data;
		
		public MatrixValueChange(int aColumnIndex, int aRowIndex, object aData)
		{
			_ColumnIndex = aColumnIndex;
			_RowIndex = aRowIndex;
			_Data = aData;
		}
		public int ColumnIndex
		{
			get
			{
				return _ColumnIndex;
			}
		}
		public int RowIndex
		{
			get
			{
				return _RowIndex;
			}
		}
		public object Data
		{
			get
			{
				return _Data;
			}
		}
	}
	
	public class MatrixValueChangeCollection : System.Collections.CollectionBase
	{
		public void Add(MatrixValueChange aValueChange)
		{
			// Two separate changes with equal fields are still distinct objects, so both can be
			// added.
			if (this.InnerList.Contains(aValueChange))
			{
				throw new Exception(this.GetType().FullName + string.Format(".Add(): {0} is already in collection.", aValueChange.GetType().Name));
			}
			this.InnerList.Add(aValueChange);
		}
		public void Remove(MatrixValueChange aValueChange)
		{
			// A null argument skips the membership check and goes straight to the inner list's
			// Remove.
			if (aValueChange != null && !this.InnerList.Contains(aValueChange))
			{
				throw new Exception(this.GetType().FullName + string.Format(".Remove(): {0} is not in collection.", aValueChange.GetType().Name));
			}
			this.InnerList.Remove(aValueChange);
		}
		
		/// <summary>
		/// Read-only typed indexer that hides the base one; an index out of range throws from the
		/// inner list.
		/// </summary>
		new public MatrixValueChange this[int aIndex]
		{
			get
			{
				return (MatrixValueChange)this.InnerList[aIndex];
			}
		}
	}
}
