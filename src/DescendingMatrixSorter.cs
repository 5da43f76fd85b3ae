/*
 * Orders matrix rows descending by one column, using the same cell lookup as the ascending sorter.
 */
using System;

namespace quavono
{
	public class DescendingMatrixSorter : MatrixSorter
	{
		private ListViewModel _Model;
		private MatrixColumn _MatrixColumn;
		private ListViewColumn _ListViewColumn;

		public DescendingMatrixSorter(ListViewModel aModel, MatrixColumn aMatrixColumn)
		{
			_Model = aModel;
			_MatrixColumn = aMatrixColumn;
			_ListViewColumn = _Model.Columns[_MatrixColumn.Index];
		}
		protected override int CompareTo(MatrixRow aRow1, MatrixRow aRow2)
		{
			object object1 = _MatrixColumn.Cells[aRow1.NaturalOrderRowIndex].Data;
			object object2 = _MatrixColumn.Cells[aRow2.NaturalOrderRowIndex].Data;
			// Passing the two values to CompareData in swapped order flips the sign of its result,
			// which reverses the order.
			return _ListViewColumn.CompareData(object2, object1);
		}
	}
}
