/*
 * Defines the abstract data source for a list view. Subclasses supply the rows through GetRows and
 * each row's cell values through GetRowValues, and report changes by calling the protected Trigger
 * methods, which invoke that event's subscribers. The model owns a column collection and handles
 * its Added and Removed events. A column in the collection has its comparer and formatter pointed
 * at this model, and that link is cleared when the column is removed. Each event stores its
 * handlers in a private field through Delegator, and a Trigger call with no subscribers does
 * nothing.
 */
using System.Collections;
using System.Windows.Forms;

namespace quavono
{
public abstract class ListViewModel
{        
	/// <summary>
	/// Abstract, and never called by the base class itself, so each subclass decides what a row
	/// object is.
	/// </summary>
	public abstract IList GetRows();

	/// <summary>
	/// Takes one of the row objects and returns that row's values; the base class never calls it.
	/// </summary>
	public abstract IList GetRowValues(object aRow);

	/// <summary>
	/// The handlers are attached before any column can be added, so every column added later is
	/// bound to this model.
	/// </summary>
	public ListViewModel()
	{
		_Columns = new ListViewColumnCollection();
		_Columns.Added   += new ListViewColumnAddedDelegate(ColumnsAddedHandler);
		_Columns.Removed += new ListViewColumnRemovedDelegate(ColumnsRemovedHandler);
	}

	/// <summary>
	/// Dereferences both Comparer and Formatter, so a column must have both set before it is added,
	/// or this handler throws.
	/// </summary>
	private void ColumnsAddedHandler(ListViewColumn aColumn)
	{
		aColumn.Comparer.Model = this;
		aColumn.Formatter.Model = this;
	}

	/// <summary>
	/// Setting Model to null leaves a removed column with no link back to this model.
	/// </summary>
	private void ColumnsRemovedHandler(ListViewColumn aColumn)
	{
		aColumn.Comparer.Model = null;
		aColumn.Formatter.Model = null;
	}

	public ListViewColumnCollection Columns
	{
		get
		{
			return _Columns;
		}
	}

	/// <summary>
	/// The null check covers the case where no handler has ever been added, because the field
	/// starts out null.
	/// </summary>
	protected void TriggerPopulated()
	{
		if (_PopulatedDelegate != null) _PopulatedDelegate();
	}

	/// <summary>
	/// The explicit add and remove accessors keep the combined delegate in a private field, so the
	/// matching Trigger method can invoke it directly.
	/// </summary>
	public event ListViewModelPopulatedDelegate Populated
	{
		add
		{
			_PopulatedDelegate = (ListViewModelPopulatedDelegate)Delegator.Add(_PopulatedDelegate, value);
		}
		remove
		{
			_PopulatedDelegate = (ListViewModelPopulatedDelegate)Delegator.Remove(_PopulatedDelegate, value);
		}
	}

	protected void TriggerRowsCleared()
	{
		if (_RowsClearedDelegate != null) _RowsClearedDelegate();
	}

	public event ListViewModelRowsClearedDelegate RowsCleared
	{
		add
		{
			_RowsClearedDelegate = (ListViewModelRowsClearedDelegate)Delegator.Add(_RowsClearedDelegate, value);
		}
		remove
		{
			_RowsClearedDelegate = (ListViewModelRowsClearedDelegate)Delegator.Remove(_RowsClearedDelegate, value);
		}
	}

	/// <summary>
	/// Reports a single row, while TriggerRowsAdded reports a list of rows in one call.
	/// </summary>
	protected void TriggerRowAdded(object aData)
	{
		if (_RowAddedDelegate != null) _RowAddedDelegate(aData);
	}

	public event ListViewModelRowAddedDelegate RowAdded
	{
		add
		{
			_RowAddedDelegate = (ListViewModelRowAddedDelegate)Delegator.Add(_RowAddedDelegate, value);
		}
		remove
		{
			_RowAddedDelegate = (ListViewModelRowAddedDelegate)Delegator.Remove(_RowAddedDelegate, value);
		}
	}

	protected void TriggerRowsAdded(IList aRows)
	{
		if (_RowsAddedDelegate != null) _RowsAddedDelegate(aRows);
	}

	public event ListViewModelRowsAddedDelegate RowsAdded
	{
		add
		{
			_RowsAddedDelegate = (ListViewModelRowsAddedDelegate)Delegator.Add(_RowsAddedDelegate, value);
		}
		remove
		{
			_RowsAddedDelegate = (ListViewModelRowsAddedDelegate)Delegator.Remove(_RowsAddedDelegate, value);
		}
	}

	/// <summary>
	/// Unlike RowAdded, this passes the insertion position with the data so that subscribers can
	/// place the row.
	/// </summary>
	protected void TriggerRowInserted(int aRowIndex, object aData)
	{
		if (_RowInsertedDelegate != null) _RowInsertedDelegate(aRowIndex, aData);
	}

	public event ListViewModelRowInsertedDelegate RowInserted
	{
		add
		{
			_RowInsertedDelegate = (ListViewModelRowInsertedDelegate)Delegator.Add(_RowInsertedDelegate, value);
		}
		remove
		{
			_RowInsertedDelegate = (ListViewModelRowInsertedDelegate)Delegator.Remove(_RowInsertedDelegate, value);
		}
	}

	protected void TriggerRowsInserted(int aRowIndex, IList aRows)
	{
		if (_RowsInsertedDelegate != null) _RowsInsertedDelegate(aRowIndex, aRows);
	}

	public event ListViewModelRowsInsertedDelegate RowsInserted
	{
		add
		{
			_RowsInsertedDelegate = (ListViewModelRowsInsertedDelegate)Delegator.Add(_RowsInsertedDelegate, value);
		}
		remove
		{
			_RowsInsertedDelegate = (ListViewModelRowsInsertedDelegate)Delegator.Remove(_RowsInsertedDelegate, value);
		}
	}

	protected void TriggerRowRemoved(object aData)
	{
		if (_RowRemovedDelegate != null) _RowRemovedDelegate(aData);
	}

	public event ListViewModelRowRemovedDelegate RowRemoved
	{
		add
		{
			_RowRemovedDelegate = (ListViewModelRowRemovedDelegate)Delegator.Add(_RowRemovedDelegate, value);
		}
		remove
		{
			_RowRemovedDelegate = (ListViewModelRowRemovedDelegate)Delegator.Remove(_RowRemovedDelegate, value);
		}
	}

	protected void TriggerRowsRemoved(IList aRows)
	{
		if (_RowsRemovedDelegate != null) _RowsRemovedDelegate(aRows);
	}

	public event ListViewModelRowsRemovedDelegate RowsRemoved
	{
		add
		{
			_RowsRemovedDelegate = (ListViewModelRowsRemovedDelegate)Delegator.Add(_RowsRemovedDelegate, value);
		}
		remove
		{
			_RowsRemovedDelegate = (ListViewModelRowsRemovedDelegate)Delegator.Remove(_RowsRemovedDelegate, value);
		}
	}

	/// <summary>
	/// The argument order is column index, then row index, then the new data.
	/// </summary>
	protected void TriggerValueChanged(int aColumnIndex, int aRowIndex, object aData)
	{
		if (_ValueChangedDelegate != null) _ValueChangedDelegate (aColumnIndex, aRowIndex, aData);
	}

	public event ListViewModelValueChangedDelegate ValueChanged
	{
		add
		{
			_ValueChangedDelegate = (ListViewModelValueChangedDelegate)Delegator.Add(_ValueChangedDelegate, value);
		}
		remove
		{
			_ValueChangedDelegate = (ListViewModelValueChangedDelegate)Delegator.Remove(_ValueChangedDelegate, value);
		}
	}

	/// <summary>
	/// The batch form, which delivers many cell changes in one call instead of one ValueChanged
	/// call per cell.
	/// </summary>
	protected void TriggerValuesChanged(MatrixValueChangeCollection aValueChanges)
	{
		if (_ValuesChangedDelegate != null) _ValuesChangedDelegate (aValueChanges);
	}

	public event ListViewModelValuesChangedDelegate ValuesChanged
	{
		add
		{
			_ValuesChangedDelegate = (ListViewModelValuesChangedDelegate)Delegator.Add(_ValuesChangedDelegate, value);
		}
		remove
		{
			_ValuesChangedDelegate = (ListViewModelValuesChangedDelegate)Delegator.Remove(_ValuesChangedDelegate, value);
		}
	}

	/// <summary>
	/// Holds one delegate field per event. Each field stays null until its first subscriber is
	/// added.
	/// </summary>
	private ListViewColumnCollection           _Columns;
	private ListViewModelRowsClearedDelegate   _RowsClearedDelegate;
	private ListViewModelPopulatedDelegate     _PopulatedDelegate;
	private ListViewModelRowAddedDelegate      _RowAddedDelegate;
	private ListViewModelRowsAddedDelegate     _RowsAddedDelegate;
	private ListViewModelRowInsertedDelegate   _RowInsertedDelegate;
	private ListViewModelRowsInsertedDelegate  _RowsInsertedDelegate;
	private ListViewModelRowRemovedDelegate    _RowRemovedDelegate;
	private ListViewModelRowsRemovedDelegate   _RowsRemovedDelegate;
	private ListViewModelValueChangedDelegate  _ValueChangedDelegate;
	private ListViewModelValuesChangedDelegate _ValuesChangedDelegate;
}

}
