using System;
namespace quavono {
	using System.Drawing.Design;
	
	/// <summary>
	/// <para>Adds selection features to a colonnade.</para>
	/// </summary>
	/// <remarks>
	/// <para>The purpose of ColonnadeSelector is to manage a ColonnadeSelectionModel
	/// that is tied to a given colonnade instance.  The ColonnadeSelector populates
	/// a ColonnadeSelectionModel with a selection of rows from a colonnade.</para>
	/// </remarks>
	public class ColonnadeSelector {
		/// <summary>
		/// Set through the Colonnade property, never directly, so that the colonnade's row events
		/// and every existing row's clicker get hooked and unhooked along with it.
		/// </summary>
		private ListBoxColonnade    _Colonnade;
		private ColonnadeSelectionModel _ColonnadeSelectionModel;
		/// <summary>
		/// Must be assigned before the first mouse down on a row, since the shift and control
		/// checks read it without a null test.
		/// </summary>
		private Keyboard            _Keyboard;
		
		/// <summary>
		/// <para>Constructs a ColonnadeSelector object.</para>
		/// </summary>
		/// <param name="aColonnadeSelectionModel">
		/// <para>The selection model to manage selections against a given colonnade.</para> 
		/// </param>
		public ColonnadeSelector(ColonnadeSelectionModel aColonnadeSelectionModel) {
		  _ColonnadeSelectionModel = aColonnadeSelectionModel;
		}
		
		/// <remarks>
		/// <para>Hooks into the mouse down events of the row's clicker cycle.</para>
		/// </remarks>
		private void HookRow(ListBoxRow aListBoxRow) {
			//since we will be watching for mouse downs let's make sure we
			//use the clicker's down events as opposed to the mouse's
			Clicker lClicker = ((IClicker)aListBoxRow).Clicker;
			// Left and right mouse downs both go to the same selection logic, so a right click
			// changes the selection exactly as a left click does.
			lClicker.Cycle.LeftMouseDown += new LeftMouseDownDelegate(ListBoxRowLeftMouseDownHandler);
			lClicker.Cycle.RightMouseDown += new RightMouseDownDelegate(ListBoxRowRightMouseDownHandler);
		}
		
		/// <remarks>
		/// <para>Unhooks from the mouse down events of the row's clicker cycle.</para>
		/// </remarks>
		private void UnhookRow(ListBoxRow aListBoxRow) {
			Clicker lClicker = ((IClicker)aListBoxRow).Clicker;
			// Removing a freshly created delegate works because delegate equality compares target
			// and method, so this detaches the handler added in HookRow.
			lClicker.Cycle.LeftMouseDown -= new LeftMouseDownDelegate(ListBoxRowLeftMouseDownHandler);
			lClicker.Cycle.RightMouseDown -= new RightMouseDownDelegate(ListBoxRowRightMouseDownHandler);
		}
		
		/// <remarks>
		/// <para>Invokes the MouseDown() passing the control as the ListBoxRow.</para>
		/// </remarks>
		private void ListBoxRowLeftMouseDownHandler(Control aControl) {
			MouseDown((ListBoxRow)aControl);
		}
		
		private void ListBoxRowRightMouseDownHandler(Control aControl) {
			MouseDown((ListBoxRow)aControl);
		}
		
		private void MouseDown(ListBoxRow aListBoxRow) {
			if (_ColonnadeSelectionModel.AllowSelect) {
				// A null row counts as a click in empty space, and clears the selection only when
				// neither modifier key is held.
				if (aListBoxRow == null) {
					//if there is something currently selected and neither the shift
					//nor the ctrl key is down, then this is a click in empty space
					if (ShiftKeyDown == false && ControlKeyDown == false && _ColonnadeSelectionModel.HasSelection) {
						_ColonnadeSelectionModel.Clear();
					}
				} else {
					//is it a mousedown with AllowMultiSelect true and the control key down?
					if (ControlKeyDown && _ColonnadeSelectionModel.AllowMultiSelect) {
						if (aListBoxRow.Selected) {
							_ColonnadeSelectionModel.Remove(aListBoxRow);
						} else {
							_ColonnadeSelectionModel.Add(aListBoxRow);
						}
					} else if (ShiftKeyDown && _ColonnadeSelectionModel.AllowMultiSelect) {
						AddRangeToSelection(aListBoxRow);
					} else if (_ColonnadeSelectionModel.HasSelection) {
						_ColonnadeSelectionModel.Set(aListBoxRow);
					} else {
						_ColonnadeSelectionModel.Set(aListBoxRow);
					}
				}
			}
		}
		
		private void ColonnadeRowAddedHandler(ListBoxRow aListBoxRow) {
			HookRow(aListBoxRow);
		}
		
		private void ColonnadeRowsAddedHandler(ListBoxRowCollection aListBoxRows) {
			foreach(ListBoxRow row in aListBoxRows) {
				HookRow(row);
			}
		}
		
		private void ColonnadeRowInsertedHandler(int aRowIndex, ListBoxRow aListBoxRow) {
			HookRow(aListBoxRow);
		}
		
		private void ColonnadeRowsInsertedHandler(int aRowIndex, ListBoxRowCollection aListBoxRows) {
			foreach(ListBoxRow row in aListBoxRows) {
				HookRow(row);
			}
		}
		
		private void ColonnadeBeforeRowRemovedHandler(ListBoxRow aListBoxRow) {
			// A selected row leaves the selection before it is unhooked, so the model never holds
			// a row that is no longer in the colonnade.
			if (aListBoxRow.Selected) {
				_ColonnadeSelectionModel.Remove(aListBoxRow);
			}
			UnhookRow(aListBoxRow);
		}
		
		private void ColonnadeBeforeRowsRemovedHandler(ListBoxRowCollection aListBoxRows) {
			// Selected rows are gathered and removed in one call, so a multi-row removal updates
			// the model once and not once per row.
			ListBoxRowCollection lListBoxRows = new ListBoxRowCollection();
			foreach(ListBoxRow row in aListBoxRows) {
				if (row.Selected) {
					lListBoxRows.Add(row);
				}
				UnhookRow(row);
			}
			if (lListBoxRows.Count > 0) {
				_ColonnadeSelectionModel.Remove(lListBoxRows);
			}
		}
		
		protected void AddRangeToSelection(ListBoxRow aListBoxRow) {
			// With nothing selected there is no anchor, so a shift click acts on the clicked row
			// alone.
			if (!_ColonnadeSelectionModel.HasSelection) {
				if (aListBoxRow.Selected) {
		  			_ColonnadeSelectionModel.Remove(aListBoxRow);
				} else {
		  			_ColonnadeSelectionModel.Set(aListBoxRow);
		  		}
		  		
			} else {
				//we have a selection range so add all rows between the cursor and the anchor
				ListBoxRow     lAnchor       = _ColonnadeSelectionModel.MainRow;
				int            lNewRowIndex    = aListBoxRow.Index;
				int            lAnchorRowIndex = lAnchor.Index;
				ListBoxRowCollection lListBoxRows       = new ListBoxRowCollection();
				if (lNewRowIndex == lAnchorRowIndex) {
					ListBoxRow lRow = _Colonnade.Rows[lNewRowIndex];
					lListBoxRows.Add(lRow);
				} else if (lNewRowIndex > lAnchorRowIndex) {
					// With the anchor at 2 and a click on 5, rows are added in the order 5, 4, 3,
					// 2, so the range always begins at the clicked row.
					int lBottomIndex = lNewRowIndex;
					int lTopIndex    = lAnchorRowIndex;
					for(int i = lBottomIndex; i >= lTopIndex; i--) {
						ListBoxRow lRow = _Colonnade.Rows[i];
						lListBoxRows.Add(lRow);
					}
				} else if (lNewRowIndex < lAnchorRowIndex) {
					int lTopIndex    = lNewRowIndex;
					int lBottomIndex = lAnchorRowIndex;
					// With a click on 1 and the anchor at 4, rows are added in the order 1, 2, 3,
					// 4.
					for(int i = lTopIndex; i <= lBottomIndex; i++) {
						ListBoxRow lRow = _Colonnade.Rows[i];
						lListBoxRows.Add(lRow);
					}
				}
				if (lListBoxRows.Count > 0) {
					// Set replaces the selection, so rows picked earlier by control clicks outside
					// the range are dropped.
					_ColonnadeSelectionModel.Set(lListBoxRows);
				}
			}
		}
		public bool ShiftKeyDown {
			get {
				return _Keyboard.Shift.IsDown;
			}
		}
		
		private bool ControlKeyDown {
			get {
				return _Keyboard.Ctrl.IsDown;
			}
		}
		
		public ListBoxColonnade Colonnade {
			get {
				return _Colonnade;
			}
			set {
				//if we currently have a colonnade reference, let's unhook from it
				if (_Colonnade != null) {
					_Colonnade.RowAdded         -= new ColonnadeRowAddedDelegate(ColonnadeRowAddedHandler);
					_Colonnade.RowsAdded        -= new ColonnadeRowsAddedDelegate(ColonnadeRowsAddedHandler);
					_Colonnade.RowInserted      -= new ColonnadeRowInsertedDelegate(ColonnadeRowInsertedHandler);
					_Colonnade.RowsInserted     -= new ColonnadeRowsInsertedDelegate(ColonnadeRowsInsertedHandler);
					_Colonnade.BeforeRowRemoved -= new ColonnadeRowRemovedDelegate(ColonnadeBeforeRowRemovedHandler);
					_Colonnade.BeforeRowsRemoved-= new ColonnadeRowsRemovedDelegate(ColonnadeBeforeRowsRemovedHandler);
					foreach (ListBoxRow row in _Colonnade.Rows) {
						UnhookRow(row);
					}
				}
				_Colonnade = value;
				//if we now have a colonnade reference let's hook into it
				if (_Colonnade != null) {
					_Colonnade.RowAdded         += new ColonnadeRowAddedDelegate(ColonnadeRowAddedHandler);
					_Colonnade.RowsAdded        += new ColonnadeRowsAddedDelegate(ColonnadeRowsAddedHandler);
					_Colonnade.RowInserted      += new ColonnadeRowInsertedDelegate(ColonnadeRowInsertedHandler);
					_Colonnade.RowsInserted     += new ColonnadeRowsInsertedDelegate(ColonnadeRowsInsertedHandler);
					_Colonnade.BeforeRowRemoved += new ColonnadeRowRemovedDelegate(ColonnadeBeforeRowRemovedHandler);
					_Colonnade.BeforeRowsRemoved+= new ColonnadeRowsRemovedDelegate(ColonnadeBeforeRowsRemovedHandler);
					// Rows already in the colonnade raise no add events, so they are hooked here
					// directly.
					foreach (ListBoxRow row in _Colonnade.Rows) {
						HookRow(row);
					}
				}
			}
		}
		
		/// <summary>
		/// <para>Gets/sets the keyboard.</para>
		/// </summary>
		/// <remarks>
		/// <para>The keyboard is used to monitor the shift and control keys
		/// to detect multiple-select behaviour.</para>
		/// </remarks>
		public Keyboard Keyboard {
			get {
				return _Keyboard;
			}
			set {
				_Keyboard = value;
			}
		}
	}
}
