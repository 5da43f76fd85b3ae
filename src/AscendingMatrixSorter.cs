/*
 * Orders matrix rows ascending by one column. Each row's cell is found through its natural-order
 * index, and the comparison goes to the model's list-view column at that column's index.
 */
using System;

namespace quavono
{
	public class AscendingMatrixSorter : MatrixSorter
	{
		private ListViewModel _Model;
		private MatrixColumn _MatrixColumn;
		private ListViewColumn _ListViewColumn;
	
		public AscendingMatrixSorter(ListViewModel aModel, MatrixColumn aMatrixColumn)
		{
			_Model = aModel;
			_MatrixColumn = aMatrixColumn;
			// The list-view column is looked up once here, so the model must already hold a column
			// at this index.
			_ListViewColumn = _Model.Columns[_MatrixColumn.Index];
		}
		protected override int CompareTo(MatrixRow aRow1, MatrixRow aRow2)
		{
			object object1 = _MatrixColumn.Cells[aRow1.NaturalOrderRowIndex].Data;
			object object2 = _MatrixColumn.Cells[aRow2.NaturalOrderRowIndex].Data;
			return _ListViewColumn.CompareData(object1, object2);
		}
	}
}
