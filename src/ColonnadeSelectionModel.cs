/*
 * Tracks which rows of a colonnade are selected and which one is the main row. It keeps each row's
 * Selected flag in step with an internal row list. SelectedData, SelectedIndex and SelectedText
 * read only the main row. Initialize must run before any lookup by data, index or text, because
 * those lookups go through the bound colonnade's rows. Methods that change the selection report
 * main-row changes through SetMainRow and then raise Changed once at the end. Set(row) first
 * raises BeforeSelectedDataChanged, so a handler can swap the data being selected. Reset empties
 * everything without raising any event.
 */
using System;
using System.Collections;

namespace quavono
{	
	public class ColonnadeSelectionModel
	{
		private ListBoxModel _Model;
		private ListBoxColonnade _Colonnade;
		/// <summary>
		/// Rows in the order they were selected. The methods here set a row's Selected flag to true
		/// when adding it and to false when removing it.
		/// </summary>
		private ListBoxRowCollection _Selection;
		private bool _AllowMultiSelect;
		private bool _AllowSelect;
		/// <summary>
		/// Created with this model. It receives the colonnade in Initialize and the keyboard
		/// through the Keyboard property.
		/// </summary>
		private ColonnadeSelector _Selector;
		
		// Events
		private ColonnadeBeforeSelectedDataChangedDelegate _BeforeSelectedDataChangedDelegate;
		private ColonnadeChangedDelegate _ChangedDelegate;
		private ColonnadeMainRowChangedDelegate _MainRowChangedDelegate;	
		
		// Members
		private ListBoxRow _MainRow;

		/// <summary>
		/// Selection starts enabled and multi-select starts off, because a bool field defaults to
		/// false.
		/// </summary>
		public ColonnadeSelectionModel()
		{
			_AllowSelect = true;
			_Selection = new ListBoxRowCollection();
			_Selector = new ColonnadeSelector(this);
		}

		/// <summary>
		/// MainRowChanged is raised on every call, even when the row does not change. For example,
		/// Clear on an empty selection still reports null replacing null.
		/// </summary>
		private void SetMainRow(ListBoxRow aRow)
		{
			ListBoxRow oldMainRow = _MainRow;
			_MainRow = aRow;
			TriggerMainRowChanged(_MainRow, oldMainRow);
		}
		
		/// <summary>
		/// Empties the row list and binds it and the selector to the new model and colonnade. No
		/// events are raised, and the Selected flags of rows already in the list are left as they
		/// are.
		/// </summary>
		public void Initialize(ListBoxModel aModel, ListBoxColonnade aColonnade)
		{			
			_Model = aModel;
			_Colonnade = aColonnade;
			_Selection.Clear();
			_Selection.Model = aModel;
			_Selector.Colonnade = _Colonnade;
		}

		/// <summary>
		/// Unflags the rows before emptying the list. It then raises MainRowChanged followed by
		/// Changed.
		/// </summary>
		public void Clear()
		{
			foreach(ListBoxRow iListBoxRow in _Selection)
			{
				iListBoxRow.Selected = false;
			}
			_Selection.Clear();
			SetMainRow(null);
			TriggerChanged(); 
		}

		/// <summary>
		/// Assigns _MainRow directly rather than through SetMainRow, so neither MainRowChanged nor
		/// Changed is raised. It also detaches the selector from the colonnade.
		/// </summary>
		public void Reset()
		{				
			foreach(ListBoxRow iListBoxRow in _Selection)
			{
				iListBoxRow.Selected = false;
			}
			_MainRow = null;
			if(_Selector != null)
			{
				_Selector.Colonnade = null;
			}
			_Selection.Clear();
		}
		
		/// <summary>
		/// The new row always becomes the main row. Adding A and then B leaves B as the main row.
		/// </summary>
		public void Add(ListBoxRow aRow)
		{
			aRow.Selected = true;
			_Selection.Add(aRow);
			SetMainRow(aRow);
			TriggerChanged(); 
		}

		public void Remove(ListBoxRow aListBoxRow)
		{
			aListBoxRow.Selected = false;
			_Selection.Remove(aListBoxRow);
			// The main row falls back to the last row still selected. Removing C from [A,B,C]
			// makes B the main row; removing A from [A,B,C] makes C the main row.
			if(_Selection.Count == 0) 
			{
				SetMainRow(null);
			}
			else
			{
				SetMainRow(_Selection[_Selection.Count - 1]);
			}
			TriggerChanged(); 
		}
		
		/// <summary>
		/// The main row is recomputed after each removal, so MainRowChanged can fire once per
		/// removed row. Changed fires only once, after the loop.
		/// </summary>
		public void Remove(ListBoxRowCollection aListBoxRows)
		{
			foreach(ListBoxRow listBoxRow in aListBoxRows)
			{
				listBoxRow.Selected = false;
				_Selection.Remove(listBoxRow);
				if(_Selection.Count == 0) 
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
		
		public void Set(ListBoxRow aListBoxRow)
		{				
			foreach(ListBoxRow iListBoxRow in _Selection)
			{
				iListBoxRow.Selected = false;
			}
			_Selection.Clear();	
			object data = aListBoxRow.Data;
			// The data is passed by reference, so a handler may replace it with different data.
			TriggerBeforeSelectedDataChanged(ref data);
			// Compares by reference. If a handler swapped the data, the row for the new data is
			// looked up in the colonnade instead.
			if(data != aListBoxRow.Data)
			{
				aListBoxRow = _Colonnade.Rows[data];
			}
			SetMainRow(aListBoxRow);
			aListBoxRow.Selected = true;
			_Selection.Add(aListBoxRow);
			TriggerChanged(); 
		}
		
		public void Set(ListBoxRowCollection aListBoxRows)
		{
			foreach(ListBoxRow iListBoxRow in _Selection)
			{
				iListBoxRow.Selected = false;
			}
			_Selection.Clear();			
			// The first row in the given collection becomes the main row. An empty collection
			// leaves no main row and still raises Changed.
			SetMainRow(null);
			foreach(ListBoxRow listBoxRow in aListBoxRows)
			{
				listBoxRow.Selected = true;
				_Selection.Add(listBoxRow);
				if(_MainRow == null) 
				{
					SetMainRow(listBoxRow);
				}
			}
			TriggerChanged(); 
		}	
				
		public void SelectAll()
		{
			foreach(ListBoxRow iListBoxRow in _Selection)
			{
				iListBoxRow.Selected = false;
			}			
			_Selection.Clear();
			// _MainRow is assigned directly, so MainRowChanged is not raised here, only Changed.
			// The colonnade's first row becomes the main row.
			_MainRow = null;
			foreach(ListBoxRow listBoxRow in _Colonnade.Rows)
			{
				listBoxRow.Selected = true;
				_Selection.Add(listBoxRow);
				if(_MainRow == null) 
				{
					_MainRow = listBoxRow;
				}
			}
			TriggerChanged(); 
		}
		
		public bool AllowMultiSelect
		{
			get
			{
				return _AllowMultiSelect;
			}
			set
			{
				_AllowMultiSelect = value;
			}
		}
		
		public bool AllowSelect
		{
			get
			{
				return _AllowSelect;
			}
			set
			{
				_AllowSelect = value;
				// Turning selection off empties any existing selection through Clear, which raises
				// its events.
				if(!_AllowSelect && _Selection.Count > 0) 
				{
					Clear();
				}
			}
		}

		public int Count
		{
			get
			{
				return _Selection.Count;
			}
		}
		
		public bool HasSelection
		{
			get
			{
				return _Selection.Count != 0;
			}
		}

		public Keyboard Keyboard
		{
			get
			{
				return _Selector.Keyboard;
			}
			set
			{
				_Selector.Keyboard = value;
			}
		}
		
		public ListBoxRow MainRow
		{
			get
			{
				return _MainRow;
			}
		}
		
		public IList Selection
		{
			get
			{
				// Builds a new list of the selected rows' Data values in selection order. Changing
				// that list does not change the selection.
				ArrayList returnList = new ArrayList();
				foreach(ListBoxRow listBoxRow in _Selection)
				{
					returnList.Add(listBoxRow.Data);
				}
				return returnList;
			}
			// Replaces the whole selection; null clears it. The first selected row becomes the main row.
			set
			{				
				// These checks come before any change, so when they throw, the current selection
				// is untouched.
				if(!_AllowSelect) 
				{
					throw new Exception(this.GetType().FullName + ".set_Selection(): AllowSelect is false.");
				}
				// A null list or a one-item list passes whatever AllowMultiSelect is set to.
				if(!_AllowMultiSelect && value != null && value.Count > 1) 
				{
					throw new Exception(this.GetType().FullName + ".set_Selection(): AllowMultiSelect is false.");
				}
				foreach(ListBoxRow iListBoxRow in _Selection)
				{
					iListBoxRow.Selected = false;
				}			
				_Selection.Clear();
				SetMainRow(null);
				if(value != null)
				{					
					foreach(object data in value)
					{
						ListBoxRow row = _Colonnade.Rows[data];	
						if(row == null) 
						{
							// By this point the old selection is already cleared and any earlier
							// items are already flagged. Changed is not raised on this path.
							throw new Exception(this.GetType().FullName + String.Format(".set_Selection(): ListBoxRow not found for {0}.", data));
						}
						row.Selected = true;
						_Selection.Add(row);
						if(_MainRow == null)
						{
							SetMainRow(row);
						}
					}					
				}					
				TriggerChanged();
			}
		}

		public object SelectedData
		{
			get
			{
				// Returns null when there is no main row.
				if(_MainRow != null)
				{
					return _MainRow.Data;
				}
				return null;
			}
			set
			{
				if(!_AllowSelect) 
				{
					throw new Exception(this.GetType().FullName + ".set_SelectedData(): AllowSelect is false.");
				}
				// Null means "select nothing" and clears the selection.
				if(value == null) 
				{
					Clear();
					return;
				}
				ListBoxRow row = _Colonnade.Rows[value];
				if(row == null) 
				{
					throw new Exception(this.GetType().FullName + String.Format(".set_SelectedData(): ListBoxRow not found for {0}.", value));
				}
				// Goes through Set, so BeforeSelectedDataChanged handlers can still redirect the
				// choice.
				Set(row);
			}
		}

		public int SelectedIndex
		{
			get
			{
				if(_MainRow != null)
				{
					return _MainRow.Index;
				}
				// Returns -1 when there is no main row, mirroring the setter, where -1 clears the
				// selection.
				return -1;
			}
			set
			{
				if(!_AllowSelect) 
				{
					throw new Exception(this.GetType().FullName + ".set_SelectedIndex(): AllowSelect is false.");
				}
				if(value == -1)
				{
					Clear();
					return;
				}
				// Any value other than -1 indexes the colonnade's rows directly.
				ListBoxRow row = _Colonnade.Rows[value];
				Set(row);
			}
		}

		public string SelectedText
		{
			get
			{
				if(_MainRow != null)
				{
					return _MainRow.Text;
				}
				return String.Empty;
			}
			set
			{
				// The empty string clears the selection. Any other text is looked up through the
				// colonnade rows' string indexer.
				if(value == String.Empty)
				{
					Clear();
					return;
				}
				ListBoxRow row = _Colonnade.Rows[value];
				Set(row);
			}
		}

		private void TriggerBeforeSelectedDataChanged(ref object aSelectedData)
		{
			if(_BeforeSelectedDataChangedDelegate != null)
			{
				_BeforeSelectedDataChangedDelegate(ref aSelectedData);
			}
		}

		public event ColonnadeBeforeSelectedDataChangedDelegate BeforeSelectedDataChanged
		{
			add
			{
				// Subscriptions are combined and removed through Delegator into the single field
				// read by the matching Trigger method. The Changed and MainRowChanged accessors
				// below work the same way.
				_BeforeSelectedDataChangedDelegate = (ColonnadeBeforeSelectedDataChangedDelegate) Delegator.Add(_BeforeSelectedDataChangedDelegate, value);
			}
			remove
			{
				_BeforeSelectedDataChangedDelegate = (ColonnadeBeforeSelectedDataChangedDelegate) Delegator.Remove(_BeforeSelectedDataChangedDelegate, value);
			}
		}
		
		private void TriggerChanged()
		{
			if(_ChangedDelegate != null)
			{
				_ChangedDelegate();
			}
		}

		public event ColonnadeChangedDelegate Changed
		{
			add
			{
				_ChangedDelegate = (ColonnadeChangedDelegate) Delegator.Add(_ChangedDelegate, value);
			}
			remove
			{
				_ChangedDelegate = (ColonnadeChangedDelegate) Delegator.Remove(_ChangedDelegate, value);
			}
		}
		
		private void TriggerMainRowChanged(ListBoxRow aNewMainRow, ListBoxRow aOldMainRow)
		{
			if(_MainRowChangedDelegate != null)
			{
				_MainRowChangedDelegate(aNewMainRow, aOldMainRow);
			}
		}

		public event ColonnadeMainRowChangedDelegate MainRowChanged
		{
			add
			{
				_MainRowChangedDelegate = (ColonnadeMainRowChangedDelegate) Delegator.Add(_MainRowChangedDelegate, value);
			}
			remove
			{
				_MainRowChangedDelegate = (ColonnadeMainRowChangedDelegate) Delegator.Remove(_MainRowChangedDelegate, value);
			}
		}
	}
}
