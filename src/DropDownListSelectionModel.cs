/*
 * Presents a drop-down list's selection by passing every query and change to the selection model
 * of the list box held by the list's controller. The constructor subscribes to that model's
 * Changed event and re-raises each change as this class's Changed event. The drop-down list is
 * passed as the sender instead of the list box, so subscribers see a single source.
 */
namespace quavono
{
	public class DropDownListSelectionModel
	{
		private DropDownList _DropDownList;
		private ListBoxSelectionModel _ListBoxSelectionModel;
		private DropDownListSelectionChangedDelegate _SelectionChangedDelegate;
		
		public DropDownListSelectionModel(DropDownList aDropDownList)
		{
			_DropDownList = aDropDownList;
			_ListBoxSelectionModel = _DropDownList.Controller.ListBox.SelectionModel;
			_ListBoxSelectionModel.Changed += new ListBoxSelectionChangedDelegate(ListBoxSelectionModelChangeHandler);
		}
		
		public event DropDownListSelectionChangedDelegate Changed
		{
			add
			{
				// Subscribers are combined through Delegator into one field, which TriggerChanged
				// invokes.
				_SelectionChangedDelegate = (DropDownListSelectionChangedDelegate) Delegator.Add(_SelectionChangedDelegate, value);
			}
			
			remove
			{
				_SelectionChangedDelegate = (DropDownListSelectionChangedDelegate) Delegator.Remove(_SelectionChangedDelegate, value);
			}
		}
		
		private void ListBoxSelectionModelChangeHandler(ListBox aListBox)
		{
			TriggerChanged();
		}
		
		public void Clear()
		{
			_ListBoxSelectionModel.Clear();
		}
		
		public bool HasSelection
		{
			get
			{
				return _ListBoxSelectionModel.HasSelection;
			}
		}
		
		public object SelectedData
		{
			get
			{
				return _ListBoxSelectionModel.SelectedData;
			}
			
			set
			{
				_ListBoxSelectionModel.SelectedData = value;
			}
		}
		
		public int SelectedIndex
		{
			get
			{
				return _ListBoxSelectionModel.SelectedIndex;
			}
			
			set
			{
				_ListBoxSelectionModel.SelectedIndex = value;
			}
		}
		
		private void TriggerChanged()
		{
			// With no subscribers the field is null, so the call is skipped.
			if (_SelectionChangedDelegate != null)
			{
				_SelectionChangedDelegate(_DropDownList);
			}
		}
	}
}
