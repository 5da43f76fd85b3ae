/*
 * A matrix column that holds its name, value type, width, sort state, text alignment and its list
 * of cells, one cell for each row, looked up by row natural order index. Index, count and left
 * edge are not stored but asked from injected providers (IGetColumnIndex, IGetColumnCount,
 * IGetColumnLeft), which must be set before Index, IsFirst, IsLast or CycleSort are used. Width,
 * sort and alignment changes are reported through events whose handler lists are built with
 * Delegator.
 */
namespace quavono
{
#region Concrete Classes

public class MatrixColumn
{
	//--------------------------------------------------
	private string _Name;
	private System.Type _ValueType;
	private SortOrder _SortOrder;
	private int _Width;
	private int _Left;
	private bool _IsLastVisible;
	/// <summary>
	/// Cache flag for Left; ResyncBounds clears it so the next read asks the provider again.
	/// </summary>
	private bool _LeftCalculated = false;
	private StandardTextAlignment _TextAlignment;
	private IGetColumnIndex _IGetColumnIndex;
	private IGetColumnCount _IGetColumnCount;
	private IGetColumnLeft _IGetColumnLeft;
	private MatrixCellCollection _Cells;
	private ColumnSplitter _ColumnSplitter;
	//--------------------------------------------------
	private MatrixColumnSortChangedDelegate _SortChangedDelegate;
	private MatrixColumnWidthChangedDelegate _WidthChangedDelegate;
	private MatrixColumnTextAlignmentChangedDelegate _TextAlignmentChangedDelegate;
	//--------------------------------------------------
	public MatrixColumn(string aName, System.Type aValueType, int aWidth)
	{
		_Name = aName;
		_ValueType = aValueType;
		_Width = aWidth;
		_SortOrder = SortOrder.Natural;
		_TextAlignment = StandardTextAlignments.LeftCenter;
		// _TextAlignment is taken from StandardTextAlignments.LeftCenter and subscribed to once;
		// the setter later copies into this same object instead of replacing it, so the one
		// subscription keeps relaying changes.
		_TextAlignment.Changed += new TextAlignmentChangedDelegate(TextAlignmentChangedHandler);
		_Cells = new MatrixCellCollection();
	}
	//--------------------------------------------------
	private void TextAlignmentChangedHandler()
	{
		// Relays any change of the alignment object as this column's TextAlignmentChanged.
		TriggerTextAlignmentChanged(this);
	}
	//--------------------------------------------------
	public void Add(MatrixCell aCell)
	{
		_Cells.Add(aCell);
	}
	//--------------------------------------------------
	public void Insert(int aRowIndex, MatrixCell aCell)
	{
		// aRowIndex is a position in this column's cell list; rows later find their cell by
		// natural order index, so insertions must keep the list in that order.
		_Cells.Insert(aRowIndex, aCell);
	}
	//--------------------------------------------------
	public void Clear()
	{
		_Cells.Clear();
	}
	//--------------------------------------------------
	public void CycleSort()
	{ 
		// Cycles Natural to Ascending to Descending and back to Natural, so three calls starting
		// from Natural end at Natural again.
		if (_SortOrder == SortOrder.Natural)
		{
			_SortOrder = SortOrder.Ascending;
		}
		else
		if (_SortOrder == SortOrder.Ascending)
		{
			_SortOrder = SortOrder.Descending;
		}
		else
		if (_SortOrder == SortOrder.Descending)
		{
			_SortOrder = SortOrder.Natural;
		}

		// The event carries the column index, which is asked from IGetColumnIndex, so that
		// provider must be set.
		TriggerSortChanged(Index, _SortOrder);
	}
	//--------------------------------------------------
	public void ResyncBounds()
	{
		// Drops the cached left edge; call this after column widths or order change, or Left keeps
		// returning the old value.
		_Left = 0;
		_LeftCalculated = false;
	}
	//--------------------------------------------------
	public MatrixCellCollection Cells
	{
		get{ return _Cells; }
	}
	//--------------------------------------------------
	public ColumnSplitter ColumnSplitter
	{
		get{ return _ColumnSplitter; }
		set{ _ColumnSplitter = value; }
	}
	//--------------------------------------------------
	public int Index
	{
		get{ return _IGetColumnIndex.GetColumnIndex(this); }
	}
	//--------------------------------------------------
	public bool IsFirst
	{
		get{ return _IGetColumnIndex.GetColumnIndex(this) == 0; }
	}
	//--------------------------------------------------
	public bool IsLast
	{
		// Compares Index with the count minus one, so with 4 columns only the column at index 3
		// gives true.
		get{ int lCount = _IGetColumnCount.GetColumnCount(); return (this.Index == lCount - 1); }
	}
	//--------------------------------------------------
	public bool IsLastVisible
	{
		get{ return _IsLastVisible; }
		// Plain state set from outside; it is not derived from IsLast.
		set{ _IsLastVisible = value; }	
	}
	//--------------------------------------------------
	public int Left
	{
		get
		{
			// Until a provider is set, Left returns the stored value (0 after ResyncBounds) and
			// caches nothing, so a later read with a provider still computes it.
			if (!_LeftCalculated && _IGetColumnLeft != null)
			{
				_Left = _IGetColumnLeft.GetColumnLeft(this); 
				_LeftCalculated = true;
			}
			return _Left;
		}
	}
	//--------------------------------------------------
	public SortOrder SortOrder
	{
		get{ return _SortOrder; }
		set{ _SortOrder = value; }
	}
	//--------------------------------------------------
	public string Name
	{
		get{ return _Name; }
	}
	//--------------------------------------------------
	public StandardTextAlignment TextAlignment
	{
		get{ return _TextAlignment; }
		set
		{
			// Copies the values of value into the existing alignment object; value itself is not
			// kept.
			_TextAlignment.Copy(value);
		}
	}
	//--------------------------------------------------
	public int Width
	{
		get{ return _Width; }
		set
		{
			_Width = value;
			// Every assignment fires WidthChanged, also when the width is unchanged; no cached
			// Left is reset here.
			TriggerWidthChanged(this);
		}
	}
	//--------------------------------------------------
	public System.Type ValueType
	{
		get{ return _ValueType; }
	}
	//--------------------------------------------------
	private void TriggerSortChanged(int aColumnIndex, SortOrder aSortOrder)
	{
		// Each Trigger method calls its handlers only when at least one is attached.
		if (_SortChangedDelegate != null)
			_SortChangedDelegate(aColumnIndex, aSortOrder);
	}
	//--------------------------------------------------
	public event MatrixColumnSortChangedDelegate SortChanged
	{
		add{ _SortChangedDelegate = (MatrixColumnSortChangedDelegate)Delegator.Add(_SortChangedDelegate, value); }
		remove{ _SortChangedDelegate = (MatrixColumnSortChangedDelegate)Delegator.Remove(_SortChangedDelegate, value); }
	}
	//--------------------------------------------------
	private void TriggerWidthChanged(MatrixColumn aColumn)
	{
		if (_WidthChangedDelegate != null)
			_WidthChangedDelegate(aColumn);
	}
	//--------------------------------------------------
	public event MatrixColumnWidthChangedDelegate WidthChanged
	{
		add{ _WidthChangedDelegate = (MatrixColumnWidthChangedDelegate)Delegator.Add(_WidthChangedDelegate, value); }
		remove{ _WidthChangedDelegate = (MatrixColumnWidthChangedDelegate)Delegator.Remove(_WidthChangedDelegate, value); }
	}
	//--------------------------------------------------
	private void TriggerTextAlignmentChanged(MatrixColumn aColumn)
	{
		if (_TextAlignmentChangedDelegate != null)
			_TextAlignmentChangedDelegate(aColumn);
	}
	//--------------------------------------------------
	public event MatrixColumnTextAlignmentChangedDelegate TextAlignmentChanged
	{
		add{ _TextAlignmentChangedDelegate = (MatrixColumnTextAlignmentChangedDelegate)Delegator.Add(_TextAlignmentChangedDelegate, value); }
		remove{ _TextAlignmentChangedDelegate = (MatrixColumnTextAlignmentChangedDelegate)Delegator.Remove(_TextAlignmentChangedDelegate, value); }
	}
	//--------------------------------------------------
	public IGetColumnIndex IGetColumnIndex
	{
		get{ return _IGetColumnIndex; }
		set{ _IGetColumnIndex = value; }
	}
	//--------------------------------------------------
	public IGetColumnLeft IGetColumnLeft
	{
		get{ return _IGetColumnLeft; }
		set{ _IGetColumnLeft = value; }
	}
	//--------------------------------------------------
	public IGetColumnCount IGetColumnCount
	{
		get{ return _IGetColumnCount; }
		set{ _IGetColumnCount = value; }
	}
	//--------------------------------------------------
}

#endregion Concrete Classes

}
