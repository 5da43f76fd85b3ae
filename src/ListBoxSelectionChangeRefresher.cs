using System;

namespace quavono
{
	/// <summary>
	/// Causes the scrolling portion of the owning ListBox to be refreshed when the selection has changed. 
	/// </summary>
	public class ListBoxSelectionChangeRefresher
	{
		private ListBox _ListBox;
		private bool _Enabled;

		/// <summary>
		/// Subscribes for the ListBox's whole lifetime. There is no unsubscribe, so while the
		/// selection model lives it keeps this refresher alive.
		/// </summary>
		public ListBoxSelectionChangeRefresher(ListBox aListBox)
		{
			if(aListBox == null)
			{
				throw new Exception(GetType().FullName + 
					".ListBoxSelectionChangeRefresher(aListBox): aListBox is null.");
			}
			_ListBox = aListBox;
			_ListBox.SelectionModel.Changed += 
				new ListBoxSelectionChangedDelegate(SelectionChangedHandler);
			_Enabled = true;
		}

		private void SelectionChangedHandler(ListBox aListBox)
		{
			if(_Enabled)
			{
				_ListBox.ScrollBox.ScrollRefresher.Refresh();
			}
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
	}
}
