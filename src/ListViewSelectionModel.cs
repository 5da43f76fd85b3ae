/*
 * Presents a list view's selection by passing every member through to a MatrixSelectionModel. It
 * re-raises that model's Changed event as its own Changed, with the list view as the argument. All
 * state lives in the matrix model, so changes made through either object are seen by both.
 */
using System;
using System.Collections;

namespace quavono
{

public class ListViewSelectionModel
{
	public ListViewSelectionModel(ListView aListView, MatrixSelectionModel aMatrixSelectionModel)
	{
		_ListView = aListView;
		_MatrixSelectionModel = aMatrixSelectionModel;
		_MatrixSelectionModel.Changed += new MatrixSelectionChangedDelegate (MatrixSelectionChangedHandler);
	}

	/// <summary>
	/// Fires once for every matrix change, including changes made through this wrapper's setters.
	/// </summary>
	private void MatrixSelectionChangedHandler()
	{
		TriggerChanged();
	}

	public void Clear()
	{
		_MatrixSelectionModel.Clear();
	}

	public void SelectAll()
	{
		_MatrixSelectionModel.SelectAll();
	}

	public bool AllowMultiSelect
	{
		get
		{
			return _MatrixSelectionModel.AllowMultiSelect;
		}
		set
		{
			_MatrixSelectionModel.AllowMultiSelect = value;
		}
	}

	public bool AllowSelect
	{
		get
		{
			return _MatrixSelectionModel.AllowSelect;
		}
		set
		{
			_MatrixSelectionModel.AllowSelect = value;
		}
	}

	public bool HasSelection
	{
		get
		{
			return _MatrixSelectionModel.HasSelection;
		}
	}
	
	public ArrayList Selection
	{
		get
		{
			return _MatrixSelectionModel.Selection;
		}
		set
		{
			_MatrixSelectionModel.Selection = value;
		}
	}

	/// <summary>
	/// Selection is set by data object, as the navigator does it; the matrix model maps the data to
	/// a row.
	/// </summary>
	public Object SelectedData
	{
		get 
		{
			return _MatrixSelectionModel.SelectedData;
		}
		set 
		{ 
			_MatrixSelectionModel.SelectedData = value;
		}
	}

	private void TriggerChanged()
	{
		if (_SelectionChangedDelegate != null) _SelectionChangedDelegate (_ListView);
	}

	public event ListViewSelectionChangedDelegate Changed
	{
		add    { _SelectionChangedDelegate = (ListViewSelectionChangedDelegate) Delegator.Add    (_SelectionChangedDelegate, value); }
		remove { _SelectionChangedDelegate = (ListViewSelectionChangedDelegate) Delegator.Remove (_SelectionChangedDelegate, value); }
	}

	private ListView                        _ListView;
	private MatrixSelectionModel            _MatrixSelectionModel;
	private ListViewSelectionChangedDelegate _SelectionChangedDelegate;
}

}
