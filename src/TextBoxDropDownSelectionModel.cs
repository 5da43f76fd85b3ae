/*
 * Exposes the drop-down list's selection under the drop-down's own events. Reads and writes of the
 * selection pass straight through to the list box's selection model, and that model's
 * before-change and changed events are raised again with the drop-down as sender. The value about
 * to be selected travels by reference, so a BeforeSelectedDataChanged subscriber can replace it
 * before it is applied.
 */
namespace quavono
{
	public class TextBoxDropDownSelectionModel
	{
		private TextBoxDropDown _TextBoxDropDown;
		private ColonnadeSelectionModel _SelectionModel;
		private TextBoxDropDownBeforeSelectedDataChangedDelegate _BeforeSelectedDataChangedDelegate;
		private TextBoxDropDownSelectionChangedDelegate _ChangedDelegate;

		public TextBoxDropDownSelectionModel(TextBoxDropDown aTextBoxDropDown)
		{
			_TextBoxDropDown = aTextBoxDropDown;
			// The outer control's controller and its list box must already exist when this model
			// is built.
			_SelectionModel = _TextBoxDropDown.Controller.ListBox.Controller.SelectionModel;
			_SelectionModel.BeforeSelectedDataChanged += new ColonnadeBeforeSelectedDataChangedDelegate(
				ColonnadeSelectionModelBeforeSelectedDataChangeHandler);
			_SelectionModel.Changed += new ColonnadeChangedDelegate(ColonnadeSelectionModelChangeHandler);
		}

		private void ColonnadeSelectionModelBeforeSelectedDataChangeHandler(ref object aSelectedData)
		{
			TriggerBeforeSelectedDataChanged(ref aSelectedData);
		}

		private void ColonnadeSelectionModelChangeHandler()
		{
			TriggerChanged();
		}

		public void Clear()
		{
			_SelectionModel.Clear();
		}

		public bool HasSelection
		{
			get
			{
				return _SelectionModel.HasSelection;
			}
		}

		public object SelectedData
		{
			set
			{
				_SelectionModel.SelectedData = value;
			}
			get
			{
				return _SelectionModel.SelectedData;
			}
		}

		public int SelectedIndex
		{
			set
			{
				_SelectionModel.SelectedIndex = value;
			}
			get
			{
				return _SelectionModel.SelectedIndex;
			}
		}

		public string SelectedText
		{
			set
			{
				_SelectionModel.SelectedText = value;
			}
			get
			{
				return _SelectionModel.SelectedText;
			}
		}

		private void TriggerBeforeSelectedDataChanged(ref object aSelectedData)
		{
			if (_BeforeSelectedDataChangedDelegate != null)
			{
				// The same reference goes through every subscriber, so each one sees any value an
				// earlier one put in.
				_BeforeSelectedDataChangedDelegate(_TextBoxDropDown, ref aSelectedData);
			}
		}

		public event TextBoxDropDownBeforeSelectedDataChangedDelegate BeforeSelectedDataChanged
		{
			add
			{
				_BeforeSelectedDataChangedDelegate = (TextBoxDropDownBeforeSelectedDataChangedDelegate)
					Delegator.Add(_BeforeSelectedDataChangedDelegate, value);
			}
			remove
			{
				_BeforeSelectedDataChangedDelegate = (TextBoxDropDownBeforeSelectedDataChangedDelegate)
					Delegator.Remove(_BeforeSelectedDataChangedDelegate, value);
			}
		}

		private void TriggerChanged()
		{
			if (_ChangedDelegate != null)
			{
				// Raised for every change the list's selection model reports, with the drop-down
				// as sender.
				_ChangedDelegate(_TextBoxDropDown);
			}
		}

		public event TextBoxDropDownSelectionChangedDelegate Changed
		{
			add
			{
				_ChangedDelegate = (TextBoxDropDownSelectionChangedDelegate)
					Delegator.Add(_ChangedDelegate, value);
			}
			remove
			{
				_ChangedDelegate = (TextBoxDropDownSelectionChangedDelegate)
					Delegator.Remove(_ChangedDelegate, value);
			}
		}
	}
}
