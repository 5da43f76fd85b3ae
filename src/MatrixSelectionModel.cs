/*
 * Keeps the set of selected matrix rows, a main row, and flags that allow selection and
 * multi-select. Each public change updates the rows' Selected flags, the internal row list and the
 * main row together, then raises Changed, while MainRowChanged fires from SetMainRow on every
 * assignment. Initialize must be called with the matrix before SelectAll or the Selection and
 * SelectedData setters, since they look rows up in _Matrix.Rows. The MatrixSelector built in the
 * constructor gets the same matrix and is what cells call on mouse-down.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace quavono
{

#region Concrete Classes

public class MatrixSelectionModel
{
	private ListViewModel _Model;
	private Matrix _Matrix;
	//--------------------------------------------------
	private MatrixRowCollection _Selection;
	private bool _AllowMultiSelect;
	private bool _AllowSelect;
	private MatrixSelector _Selector;
	private MatrixRow _MainRow;
	//--------------------------------------------------
	private MatrixSelectionChangedDelegate _SelectionChangedDelegate;
	private MatrixSelectionMainRowChangedDelegate _MainRowChangedDelegate;
	//--------------------------------------------------
	public MatrixSelectionModel()
	{
		_AllowSelect = true;
		_Selection = new MatrixRowCollection();
		// The selector is created once with this model; Initialize later hands it the matrix.
		_Selector = new MatrixSelector(this);
	}
	//--------------------------------------------------
	public void Initialize(ListViewModel aModel, Matrix aMatrix)
	{
		_Model = aModel;
		// Empties the list without clearing the rows' Selected flags and without firing events.
		_Selection.Clear();
		_Matrix = aMatrix;
		_Selector.Matrix = _Matrix;
	}
	//--------------------------------------------------
	private void SetMainRow(MatrixRow aRow)
	{
		// Fires MainRowChanged on every call, also when the row is unchanged, e.g. null to null.
		MatrixRow lOldMainRow = _MainRow;
		_MainRow = aRow;
		TriggerMainRowChanged(_MainRow, lOldMainRow);
	}
	//--------------------------------------------------
	public void Reset()
	{
		foreach(MatrixRow lRow in _Selection)
		{
			lRow.Selected = false;
		}

		// Unlike Clear, Reset raises no Changed event, and MainRowChanged fires while the old rows
		// are still in the list.
		SetMainRow(null);
		_Selection.Clear();
	}
	//--------------------------------------------------
	public void Add(MatrixRow aRow)
	{
		// Add makes the new row the main row and does not consult AllowSelect or AllowMultiSelect;
		// a row already in the selection makes MatrixRowCollection.Add throw.
		aRow.Selected = true;
		_Selection.Add(aRow);
		SetMainRow(aRow);
		TriggerChanged();
	}
	//--------------------------------------------------
	public void Clear()
	{
		foreach(MatrixRow lRow in _Selection)
		{
			lRow.Selected = false;
		}
		
		_Selection.Clear();
		SetMainRow(null);
		TriggerChanged();
	}
	//--------------------------------------------------
	public void Remove(MatrixRow aMatrixRow)
	{
		aMatrixRow.Selected = false;
		_Selection.Remove(aMatrixRow);
		// The last row left in the list becomes main, e.g. removing B from A, B, C makes C main,
		// and removing C from A, C makes A main.
		if (_Selection.Count == 0)
		{
			SetMainRow(null);
		}
		else
		{
			SetMainRow(_Selection[_Selection.Count - 1]);
		}
		TriggerChanged();
	}
	//--------------------------------------------------
	public void Remove(MatrixRowCollection aMatrixRows)
	{
		// The main row is reset after each removal, so MainRowChanged can fire once per row while
		// Changed fires once at the end; a row not in the selection throws partway, leaving
		// earlier removals done.
		foreach(MatrixRow lRow in aMatrixRows)
		{
			lRow.Selected = false;
			_Selection.Remove(lRow);
			if (_Selection.Count == 0)
			{
				SetMainRow(null);
			}
			else
			{
				SetMainRow(_Selection[_Selection.Count - 1]);
			}
		}
		TriggerChanged();
	}
	//--------------------------------------------------
	public void Set(MatrixRow aMatrixRow)
	{
		foreach(MatrixRow lRow in _Selection)
		{
			lRow.Selected = false;
		}

		// The main row is set before the list is rebuilt, so MainRowChanged listeners still see
		// the old selection.
		SetMainRow(aMatrixRow);
		aMatrixRow.Selected = true;
		_Selection.Clear();
		_Selection.Add(aMatrixRow);
		TriggerChanged();
	}
	//--------------------------------------------------
	public void Set(MatrixRowCollection aMatrixRows)
	{
		foreach(MatrixRow lRow in _Selection)
		{
			lRow.Selected = false;
		}

		_Selection.Clear();
		SetMainRow(null);

		// The first row added becomes main; an empty collection leaves the selection empty and the
		// main row null.
		foreach(MatrixRow lRow in aMatrixRows)
		{
			lRow.Selected = true;
			_Selection.Add(lRow);
			if (_MainRow == null)
			{
				SetMainRow(lRow);
			}
		}
		TriggerChanged();
	}
	//--------------------------------------------------
	public void SelectAll()
	{
		foreach(MatrixRow lRow in _Selection)
		{
			lRow.Selected = false;
		}

		_Selection.Clear();
		SetMainRow(null);
		
		// Selects every row of the matrix in its current collection order, and the first becomes
		// main.
		foreach(MatrixRow lRow in _Matrix.Rows)
		{
			lRow.Selected = true;
			_Selection.Add(lRow);
			if (_MainRow == null)
			{
				SetMainRow(lRow);
			}
		}
		TriggerChanged();
	}
	//--------------------------------------------------
	public bool AllowMultiSelect
	{
		get{ return _AllowMultiSelect; }
		set{ _AllowMultiSelect = value; }
	}
	//--------------------------------------------------
	public bool AllowSelect
	{
		get{ return _AllowSelect; }
		set
		{
			_AllowSelect = value;
			// Turning selection off clears an existing selection and raises Changed; turning it on
			// changes nothing else.
			if (!_AllowSelect && _Selection.Count > 0)
			{
				Clear();
			}
		}
	}
	//--------------------------------------------------
	public bool HasSelection
	{
		get{ return !(_Selection.Count == 0); }
	}
	//--------------------------------------------------
	public bool IsEmpty
	{
		get{ return _Selection.Count == 0; }
	}
	//--------------------------------------------------
	public Keyboard Keyboard
	{
		get{ return _Selector.Keyboard; }
		set{ _Selector.Keyboard = value;}
	}
	//--------------------------------------------------
	public MatrixRow MainRow
	{
		get{ return _MainRow; }
	}
	//--------------------------------------------------
	public MatrixSelector Selector
	{
		get{ return _Selector; }
	}
	//--------------------------------------------------
	public ArrayList Selection
	{
		get
		{
			// Builds a new list of the rows' data in selection order, so changing it does not
			// touch the selection.
			ArrayList lResult = new ArrayList();
			foreach(MatrixRow lRow in _Selection)
			{
				lResult.Add(lRow.Data);
			}

			return lResult;
		}
		set
		{
			foreach(MatrixRow lRow in _Selection)
			{
				lRow.Selected = false;
			}

			_Selection.Clear();
			SetMainRow(null);

			foreach(object lData in value)
			{
				// Null entries and data with no matching row are skipped.
				if (lData != null)
				{
					// Rows are found through the object indexer, which matches data by reference.
					MatrixRow lRow = _Matrix.Rows[lData];
					if (lRow == null)
						continue;
					lRow.Selected = true;
					_Selection.Add(lRow);
					if (_MainRow == null)
					{
						SetMainRow(lRow);
					}
				}
			}
			TriggerChanged();
		}
	}
	//--------------------------------------------------
	public object SelectedData
	{
		get
		{
			// SelectedData is the main row's data, not the first entry of the selection.
			if (_MainRow != null)
			{
				return _MainRow.Data;
			}

			return null;
		}
		set
		{
			if (value == null)
			{
				Clear();
				return;
			}

			// Unlike the Selection setter, an unknown data object throws here instead of being
			// skipped.
			MatrixRow lRow = _Matrix.Rows[value];
			if (lRow == null)
				throw new Exception(GetType().FullName + string.Format(".set_SelectedData(): MatrixRow not found for {0}.", value));
			
			MatrixRow[] lMatrixRows = new MatrixRow[1];
			lMatrixRows[0] = lRow;
			// Goes through Set with a one-row collection, so the row becomes both the only
			// selection and the main row.
			this.Set(new MatrixRowCollection(lMatrixRows));
		}
	}
	//--------------------------------------------------
	private void TriggerChanged()
	{
		// Changed carries no arguments; listeners read Selection or MainRow for the new state.
		if (_SelectionChangedDelegate != null)
			_SelectionChangedDelegate();
	}
	//--------------------------------------------------
	public event MatrixSelectionChangedDelegate Changed
	{
		add{ _SelectionChangedDelegate = (MatrixSelectionChangedDelegate)Delegator.Add(_SelectionChangedDelegate, value); }
		remove{ _SelectionChangedDelegate = (MatrixSelectionChangedDelegate)Delegator.Remove(_SelectionChangedDelegate, value); }
	}
	//--------------------------------------------------
	private void TriggerMainRowChanged(MatrixRow aNewMainRow, MatrixRow aOldMainRow)
	{
		if (_MainRowChangedDelegate != null)
			_MainRowChangedDelegate(aNewMainRow, aOldMainRow);
	}
	//--------------------------------------------------
	public event MatrixSelectionMainRowChangedDelegate MainRowChanged
	{
		add{ _MainRowChangedDelegate = (MatrixSelectionMainRowChangedDelegate)Delegator.Add(_MainRowChangedDelegate, value); }
		remove{ _MainRowChangedDelegate = (MatrixSelectionMainRowChangedDelegate)Delegator.Remove(_MainRowChangedDelegate, value); }
	}
	//--------------------------------------------------
}
//----------------------------------------------------------------------------------------------------

#endregion Concrete Classes

}
