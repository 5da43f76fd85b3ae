/*
 * Turns keyboard navigation into selection changes on a list view. Arrow-key and paging-key
 * navigators, both built on the same keyboard, raise events that this class maps to moving one
 * row, moving one page, or jumping to the first or last row. Every move reads the current position
 * from the controller's main row and writes the target row's Data to the list view's selection
 * model. Enabled switches both key navigators at once.
 */
using System;

namespace quavono
{

public class ListViewNavigator
{
	public ListViewNavigator (ListView aListView, Keyboard aKeyboard)
	{

		_ListView      = aListView;

		_ArrowKeyNavigator =   new ArrowKeyNavigator   (aKeyboard);
		_PagingKeyNavigator =  new PagingKeyNavigator  (aKeyboard);

		_ArrowKeyNavigator.Next     += new ArrowKeyNavigatorNextDelegate     (NextRowHandler);
		_ArrowKeyNavigator.Previous += new ArrowKeyNavigatorPreviousDelegate (PreviousRowHandler);

		_PagingKeyNavigator.NextPage     += new PagingKeyNavigatorDelegate (NextPageHandler);
		_PagingKeyNavigator.PreviousPage += new PagingKeyNavigatorDelegate (PreviousPageHandler);
		_PagingKeyNavigator.FirstPage    += new PagingKeyNavigatorDelegate (FirstPageHandler);
		_PagingKeyNavigator.LastPage     += new PagingKeyNavigatorDelegate (LastPageHandler);
	}

	private void PreviousRowHandler()
	{
		Previous();
	}

	private void NextRowHandler()
	{
		Next();
	}

	/// <summary>
	/// Page size is the number of whole rows that fit in the pan's height. Moving by that size
	/// minus one keeps the old main row on screen. Example: a pan height of 200 with row height 20
	/// gives 10 rows; a main row of 15 becomes 15-10+1=6. With no main row the move starts from 0,
	/// and the result is clamped to the range 0 to Count-1.
	/// </summary>
	private void PreviousPageHandler()
	{
		if (_ListView.Controller.Matrix.Rows.Count > 0)
		{
			int tIndex = 0;
			if (_ListView.Controller.SelectionModel.MainRow != null) 
			{
				tIndex = _ListView.Controller.SelectionModel.MainRow.Index;
			}

			int tNumber = _ListView.Controller.ScrollBox.Pan.Bounds.Height /  _ListView.Controller.Matrix.RowHeight;
		
			tIndex = tIndex - tNumber + 1;
			if (tIndex < 0)
				tIndex = 0;
			if (tIndex > _ListView.Controller.Matrix.Rows.Count - 1)
				tIndex = _ListView.Controller.Matrix.Rows.Count - 1;

			MatrixRow tRow = _ListView.Controller.Matrix.Rows[tIndex];
			_ListView.SelectionModel.SelectedData = tRow.Data;
		}
	}

	/// <summary>
	/// Example: with 10 rows per page, a main row of 5 moves to 5+10-1=14, which is then clamped to
	/// the last row if it lies past the end.
	/// </summary>
	private void NextPageHandler()
	{
		if (_ListView.Controller.Matrix.Rows.Count > 0)
		{
			int tIndex = 0;
			if (_ListView.Controller.SelectionModel.MainRow != null) 
			{
				tIndex = _ListView.Controller.SelectionModel.MainRow.Index;
			}
			
			int tNumber = _ListView.Controller.ScrollBox.Pan.Bounds.Height /  _ListView.Controller.Matrix.RowHeight;
		
			tIndex = tIndex + tNumber - 1;
			if (tIndex < 0)
				tIndex = 0;
			if (tIndex > _ListView.Controller.Matrix.Rows.Count - 1)
				tIndex = _ListView.Controller.Matrix.Rows.Count - 1;

			MatrixRow tRow = _ListView.Controller.Matrix.Rows[tIndex];
			_ListView.SelectionModel.SelectedData = tRow.Data;
		}
	}

	/// <summary>
	/// The Count check keeps the code from indexing an empty matrix.
	/// </summary>
	private void FirstPageHandler()
	{
		if (_ListView.Controller.Matrix.Rows.Count > 0)
		{
			MatrixRow tRow = _ListView.Controller.Matrix.Rows[0];
			_ListView.SelectionModel.SelectedData = tRow.Data;
		}
	}

	private void LastPageHandler()
	{
		if (_ListView.Controller.Matrix.Rows.Count > 0)
		{
			MatrixRow tRow = _ListView.Controller.Matrix.Rows[_ListView.Controller.Matrix.Rows.Count - 1];
			_ListView.SelectionModel.SelectedData = tRow.Data;
		}
	}

	/// <summary>
	/// With no main row the index starts at -1, so the first Next selects row 0. At the last row
	/// the index reaches Count, no row is found, and the selection stays as it is.
	/// </summary>
	public void Next()
	{
		int tIndex = -1;
		if (_ListView.Controller.SelectionModel.MainRow != null) 
		{
			tIndex = _ListView.Controller.SelectionModel.MainRow.Index;
		}
		
		tIndex++;
		
		MatrixRow tRow = null;
		if (tIndex < _ListView.Controller.Matrix.Rows.Count)
		{
			tRow = _ListView.Controller.Matrix.Rows[tIndex];
		}
		
		if (tRow != null) 
		{
			_ListView.SelectionModel.SelectedData = tRow.Data;
		}
	}

	/// <summary>
	/// With no main row the index becomes -2 and nothing is selected. At row 0 it becomes -1, so
	/// the selection stays as it is.
	/// </summary>
	public void Previous()
	{
		int tIndex = -1;
		if (_ListView.Controller.SelectionModel.MainRow != null) 
		{
			tIndex = _ListView.Controller.SelectionModel.MainRow.Index;
		}
		
		tIndex--;
		
		MatrixRow tRow = null;
		if (tIndex >= 0) 
		{
			tRow = _ListView.Controller.Matrix.Rows[tIndex];
		}
		
		if (tRow != null) 
		{
			_ListView.SelectionModel.SelectedData = tRow.Data;
		}
	}

	/// <summary>
	/// The setter passes the value to both key navigators, which is what turns the key handling on
	/// or off. Next and Previous do not check this flag.
	/// </summary>
	public bool Enabled
	{
		get
		{
			return _Enabled;
		}

		set
		{
			_Enabled = value;
			_ArrowKeyNavigator.Enabled = value;
			_PagingKeyNavigator.Enabled = value;
		}
	}

	private bool                _Enabled;
	private ListView            _ListView;
	private ArrowKeyNavigator   _ArrowKeyNavigator;
	private PagingKeyNavigator  _PagingKeyNavigator;
}

}
