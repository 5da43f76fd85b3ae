/*
 * Presents a ColonnadeSelectionModel as the selection of one ListBox. Every property and method
 * forwards to that model, and its two events are re-raised with the ListBox as the argument. The
 * handlers are subscribed once in the constructor, and this class never removes them.
 */
using System.Collections;

namespace quavono
{
	public class ListBoxSelectionModel
	{
		private ListBox _ListBox;
		private ColonnadeSelectionModel _ColonnadeSelectionModel;
		private ListBoxBeforeSelectedDataChangedDelegate _BeforeSelectedDataChangedDelegate;
		private ListBoxSelectionChangedDelegate _ChangedDelegate;

		public ListBoxSelectionModel(ListBox aListBox, ColonnadeSelectionModel aColonnadeSelectionModel)
		{
			_ListBox = aListBox;
			_ColonnadeSelectionModel = aColonnadeSelectionModel;
			// These subscriptions mean the colonnade model holds a reference to this object
			// through its handlers for as long as it keeps them.
			_ColonnadeSelectionModel.BeforeSelectedDataChanged +=
				new ColonnadeBeforeSelectedDataChangedDelegate
				(ColonnadeSelectionModelBeforeSelectedDataChangeHandler);
			_ColonnadeSelectionModel.Changed +=
				new ColonnadeChangedDelegate(ColonnadeSelectionModelChangeHandler);
		}

		/// <summary>
		/// The ref parameter is passed straight through to ListBox subscribers. A handler that
		/// replaces aSelectedData therefore changes the variable the colonnade model passed in.
		/// </summary>
		private void ColonnadeSelectionModelBeforeSelectedDataChangeHandler(ref object aSelectedData)
		{
			TriggerBeforeSelectedDataChanged(ref aSelectedData);
		}

		private void ColonnadeSelectionModelChangeHandler()
		{
			TriggerChanged();
		}

		public bool AllowMultiSelect
		{
			get
			{
				return _ColonnadeSelectionModel.AllowMultiSelect;
			}
			set
			{
				_ColonnadeSelectionModel.AllowMultiSelect = value;
			}
		}

		public bool AllowSelect
		{
			get
			{
				return _ColonnadeSelectionModel.AllowSelect;
			}
			set
			{
				_ColonnadeSelectionModel.AllowSelect = value;
			}
		}

		/// <summary>
		/// Clearing goes through the colonnade model, so any Changed it raises reaches ListBox
		/// subscribers through ColonnadeSelectionModelChangeHandler.
		/// </summary>
		public void Clear()
		{
			_ColonnadeSelectionModel.Clear();
		}

		/// <summary>
		/// Both get and set act on the colonnade model's list directly; no copy is made here.
		/// </summary>
		public IList Selection
		{
			get
			{
				return _ColonnadeSelectionModel.Selection;
			}
			set
			{
				_ColonnadeSelectionModel.Selection = value;
			}
		}

		public object SelectedData
		{
			get
			{
				return _ColonnadeSelectionModel.SelectedData;
			}
			set
			{
				_ColonnadeSelectionModel.SelectedData = value;
			}
		}

		public int SelectedIndex
		{
			get
			{
				return _ColonnadeSelectionModel.SelectedIndex;
			}
			set
			{
				_ColonnadeSelectionModel.SelectedIndex = value;
			}
		}

		public string SelectedText
		{
			get
			{
				return _ColonnadeSelectionModel.SelectedText;
			}
			set
			{
				_ColonnadeSelectionModel.SelectedText = value;
			}
		}

		/// <summary>
		/// True if the model has any selection.
		/// </summary>
		public bool HasSelection
		{
			get
			{
				return _ColonnadeSelectionModel.HasSelection;
			}
		}

		public void SelectAll()
		{
			_ColonnadeSelectionModel.SelectAll();
		}

		private void TriggerChanged()
		{
			// The field stays null while there are no subscribers, so this check avoids invoking a
			// null delegate.
			if(_ChangedDelegate != null)
			{
				_ChangedDelegate(_ListBox);
			}
		}

		/// <summary>
		/// The explicit accessors keep all subscribers in one field, combined through Delegator,
		/// and TriggerChanged invokes that field.
		/// </summary>
		public event ListBoxSelectionChangedDelegate Changed
		{
			add
			{
				_ChangedDelegate = 
					(ListBoxSelectionChangedDelegate)Delegator.Add(_ChangedDelegate, value);
			}
			remove
			{
				_ChangedDelegate =
					(ListBoxSelectionChangedDelegate)Delegator.Remove(_ChangedDelegate, value);
			}
		}

		private void TriggerBeforeSelectedDataChanged(ref object aSelectedData)
		{
			if(_BeforeSelectedDataChangedDelegate != null)
			{
				_BeforeSelectedDataChangedDelegate(_ListBox, ref aSelectedData);
			}
		}

		public event ListBoxBeforeSelectedDataChangedDelegate BeforeSelectedDataChanged
		{
			add
			{
				_BeforeSelectedDataChangedDelegate = 
					(ListBoxBeforeSelectedDataChangedDelegate)Delegator.Add
					(_BeforeSelectedDataChangedDelegate, value);
			}
			remove
			{
				_BeforeSelectedDataChangedDelegate =
					(ListBoxBeforeSelectedDataChangedDelegate)Delegator.Remove
					(_BeforeSelectedDataChangedDelegate, value);
			}
		}
	}
}
