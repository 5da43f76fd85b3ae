/*
 * Pairs a row index with its data item, read-only after construction, to describe one entry of a
 * batched data change.
 */
namespace quavono
{
	public class ListBoxModelDataChange
	{
		private int _RowIndex;
		private object _Data;
		public ListBoxModelDataChange(int aRowIndex, object aData)
		{
			_RowIndex=aRowIndex;
			_Data=aData;
		}
		public int RowIndex
		{
			get { return _RowIndex; }
		}
		public object Data
		{
			get { return _Data; }
		}
	}
}
