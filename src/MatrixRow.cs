/*
 * A matrix row that owns no cells: it reaches them through the column collection, taking from each
 * column the cell at this row's natural order index. Index, natural index, height, width and the
 * show-hot flag are all asked from providers set from outside, so they must be assigned before
 * use, and Clear drops them. AfterCellsCreated hooks the first cell's hot-control selector and its
 * form changes, so IsHot follows whether the hot control is one of this row's cells.
 */
using System;

namespace quavono
{

#region Concrete Classes

public class MatrixRow : IComparable
{
	private object _Data;
	private MatrixColumnCollection _Columns;
	private bool _Selected;
	private bool _Focused;
	private bool _IsHot;
	private MatrixCell _FirstRowCell;
	private HotControlSelector _HotControlSelector;
	private IGetRowIndex _IGetRowIndex;
	private IGetNaturalOrderRowIndex _IGetNaturalOrderRowIndex;
	private IGetRowHeight _IGetRowHeight;
	private IGetRowWidth _IGetRowWidth;
	private IGetShowHotRow _IGetShowHotRow;
	//--------------------------------------------------
	public MatrixRow(object aData, MatrixColumnCollection aColumns)
	{
		_Data = aData;
		_Columns = aColumns;
	}
	//--------------------------------------------------
	private bool Contains(Control aControl)
	{
		// Checks each column's cell at this row's natural index by reference; the row counts as
		// having cells only when column 0 has any, and every column must then hold a cell at that
		// index.
		bool lResult = false;
		if (_Columns.Count > 0 && _Columns[0].Cells.Count > 0)
		{
			int I = 0;
			int lRowIndex = this.NaturalOrderRowIndex;
			while (!lResult && I < _Columns.Count)
			{
				MatrixColumn lColumn = _Columns[I];
				MatrixCell lCell = lColumn.Cells[lRowIndex];
				if (lCell == aControl)
				{
					lResult = true;
				}
				else
				{
					I++;				
				}
			}
		}

		return lResult;
	}
	//--------------------------------------------------
	private void CellAfterFormChangedHandler(Control aControl, Form aNewForm, Form aOldForm)
	{
		// A form change of the first cell moves the hot-selector subscription: unhook the old
		// form's selector, then hook the one the cell now reports.
		if (aOldForm != null)
		{
			_HotControlSelector.BeforeHotChanged -= new BeforeHotControlChangedDelegate(BeforeHotControlChangedHandler);
			_HotControlSelector = null;
		}

		if (aNewForm != null)
		{
			_HotControlSelector = aControl.HotControlSelector;
			_HotControlSelector.BeforeHotChanged += new BeforeHotControlChangedDelegate(BeforeHotControlChangedHandler);
		}
	}
	//--------------------------------------------------
	private void BeforeHotControlChangedHandler(Control aHotControl, Control aColdControl)
	{
		// The hot test comes first, so when both controls belong to this row IsHot becomes or
		// stays true; when neither does, IsHot is unchanged.
		if (Contains(aHotControl))
		{
			if (!_IsHot)
			{
				_IsHot = true;	
			}
		}
		else
		if (Contains(aColdControl))
		{
			if (_IsHot)
			{
				_IsHot = false;
			}
		}
	}
	//--------------------------------------------------
	public void AfterCellsCreated()
	{
		// Must run after every column has its cell for this row and after IGetNaturalOrderRowIndex
		// is set, since column 0 is indexed by the natural index.
		if (_Columns.Count > 0 && _Columns[0].Cells.Count > 0)
		{
			_FirstRowCell = _Columns[0].Cells[this.NaturalOrderRowIndex];
			// A cell not yet on a form has no selector; the AfterFormChanged hook below picks one
			// up later.
			if (_FirstRowCell.HotControlSelector != null)
			{
				_HotControlSelector = _FirstRowCell.HotControlSelector;
				_HotControlSelector.BeforeHotChanged += new BeforeHotControlChangedDelegate(BeforeHotControlChangedHandler);
			}
			_FirstRowCell.AfterFormChanged += new ControlAfterFormChangedDelegate(CellAfterFormChangedHandler);
		}
	}
	//--------------------------------------------------
	public void Clear()
	{
		// Undoes AfterCellsCreated; removing with a fresh delegate works because delegates to the
		// same method and target compare equal.
		if (_HotControlSelector != null)
		{
			_HotControlSelector.BeforeHotChanged -= new BeforeHotControlChangedDelegate(BeforeHotControlChangedHandler);
			_HotControlSelector = null;
		}

		if (_FirstRowCell != null)
		{
			_FirstRowCell.AfterFormChanged -= new ControlAfterFormChangedDelegate(CellAfterFormChangedHandler);
			_FirstRowCell = null;
		}

		_IGetRowIndex = null;
		_IGetNaturalOrderRowIndex = null;
		_IGetRowHeight = null;
		_IGetRowWidth = null;
		_IGetShowHotRow = null;
	}
	//--------------------------------------------------
	#region IComparable
	int IComparable.CompareTo(object aObject)
	{
		// Rows compare only by natural order index, so MatrixRowCollection.Sort() without a
		// comparer restores the natural display order; null or non-row input throws.
		if (!(aObject is MatrixRow))
			throw new Exception(GetType().FullName + string.Format(".CompareTo(): {0} is not a {1}", aObject.GetType().Name, typeof(MatrixRow).Name));

		// MatrixRows are sorted in their natual display order
		int x = this.NaturalOrderRowIndex;
		int y = ((MatrixRow)aObject).NaturalOrderRowIndex;
		return x.CompareTo(y);
	}
	#endregion	
	//--------------------------------------------------
	public MatrixColumnCollection Columns
	{
		get{ return _Columns; }
	}
	//--------------------------------------------------
	public object Data
	{
		get{ return _Data; }
	}
	//--------------------------------------------------
	public MatrixCell FirstCell
	{
		get
		{
			int lRowIndex = this.NaturalOrderRowIndex;
			// Checks the cell count against the index and returns null when column 0 has no cell
			// for this row yet, e.g. index 5 with 5 cells gives null.
			if (_Columns.Count > 0 && _Columns[0].Cells.Count > lRowIndex)
			{
				return _Columns[0].Cells[lRowIndex];
			}

			return null;
		}
	}
	//--------------------------------------------------
	public bool Focused
	{
		get{ return _Focused; }
		set{ _Focused = value; }
	}
	//--------------------------------------------------
	public bool FullyVisible
	{
		get
		{ 
			MatrixCell lFirstRowCell = this.FirstCell;
			// A row with no first cell counts as fully visible; otherwise the row height must
			// equal the height of the first cell's scrolled, clipped bounds, so a row cut off at
			// the edge gives false.
			return (lFirstRowCell == null || this.Height == lFirstRowCell.CalculatedBounds.FormScrolledClipped.Height);
		}
	}
	//--------------------------------------------------
	public bool IsHot
	{
		get{ return _IsHot; }
	}
	//--------------------------------------------------
	public int Index
	{
		// Index and NaturalOrderRowIndex come from separate providers; cell lookups in this class
		// use only the natural one.
		get{ return _IGetRowIndex.GetRowIndex(this); }
	}
	//--------------------------------------------------
	public int NaturalOrderRowIndex
	{
		get{ return _IGetNaturalOrderRowIndex.GetRowIndex(this); }
	}
	//--------------------------------------------------
	public int Height
	{
		get{ return _IGetRowHeight.RowHeight; }
	}
	//--------------------------------------------------
	public bool Selected
	{
		get{ return _Selected; }
		set{ _Selected = value; }
	}
	//--------------------------------------------------
	public bool ShowHotRow
	{
		get{ return _IGetShowHotRow.ShowHotRow; }
	}
	//--------------------------------------------------
	public int Width
	{
		get{ return _IGetRowWidth.RowWidth; }
	}
	//--------------------------------------------------
	public IGetRowIndex IGetRowIndex
	{
		get{ return _IGetRowIndex; }
		set{ _IGetRowIndex = value; }
	}
	//--------------------------------------------------
	public IGetNaturalOrderRowIndex IGetNaturalOrderRowIndex
	{
		get{ return _IGetNaturalOrderRowIndex; }
		set{ _IGetNaturalOrderRowIndex = value; }
	}
	//--------------------------------------------------
	public IGetRowHeight IGetRowHeight
	{
		get{ return _IGetRowHeight; }
		set{ _IGetRowHeight = value; }
	}
	//--------------------------------------------------
	public IGetRowWidth IGetRowWidth
	{
		get{ return _IGetRowWidth; }
		set{ _IGetRowWidth = value; }
	}
	//--------------------------------------------------
	public IGetShowHotRow IGetShowHotRow
	{
		get{ return _IGetShowHotRow; }
		set{ _IGetShowHotRow = value; }
	}
	//--------------------------------------------------
}
//----------------------------------------------------------------------------------------------------

#endregion Concrete Classes

}
