/*
 * Calls the list view's scroll refresher whenever the controller's matrix selection changes, so
 * that the pan is repainted. It starts enabled, and Enabled can switch it off.
 */
using System;

namespace quavono
{

public class ListViewSelectionChangeRefresher
{
	public ListViewSelectionChangeRefresher (ListView aListView)
	{
		if (aListView == null) throw new Exception (GetType().FullName + ".ListViewSelectionChangeRefresher(aListView): aListView is null.");
		_ListView = aListView;
		_ListView.Controller.SelectionModel.Changed += new MatrixSelectionChangedDelegate (this.SelectionChangedHandler);
		_Enabled = true;
	}

	private void SelectionChangedHandler()
	{
		// While disabled, selection changes are ignored rather than queued.
		if (_Enabled) _ListView.Controller.ScrollBox.ScrollRefresher.Refresh();
	}

	public bool Enabled
	{
		get
		{
			return _Enabled;
		}
		set
		{
			_Enabled = value;
		}
	}	

	private ListView _ListView;
	private bool _Enabled;
}

}
