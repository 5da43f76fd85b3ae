/*
 * Turns mouse presses on matrix rows into changes of a selection model, reading Ctrl and Shift
 * from the assigned keyboard. A plain press sets the selection, Ctrl toggles one row, and Shift
 * selects the span up to the model's main row. It also listens to the attached matrix and takes
 * selected rows out of the model before they are removed or cleared. Keyboard must be set before
 * MouseDown is called, and Matrix before a Shift range is built.
 */
using System;

namespace quavono
{
	public class MatrixSelector
	{
		private Matrix _Matrix;
		private MatrixSelectionModel _SelectionModel;
		private Keyboard _Keyboard;
		
		public MatrixSelector(MatrixSelectionModel aSelectionModel)
		{
			_SelectionModel = aSelectionModel as MatrixSelectionModel;
		}
		
		public Matrix Matrix
		{
			get
			{
				return _Matrix;
			}
			set
			{
				// Unhooking the old matrix first stops a replaced matrix from still changing this
				// selection.
				if (_Matrix != null)
				{
					_Matrix.BeforeRowRemoved -= new MatrixRowRemovedDelegate(this.MatrixBeforeRowRemovedHandler);
					_Matrix.BeforeRowsRemoved -= new MatrixRowsRemovedDelegate(this.MatrixBeforeRowsRemovedHandler);
					_Matrix.BeforeRowsCleared -= new MatrixBeforeRowsClearedDelegate(this.MatrixBeforeRowsClearedHandler);
				}
				_Matrix = value;
				if (_Matrix != null)
				{
					_Matrix.BeforeRowRemoved += new MatrixRowRemovedDelegate(this.MatrixBeforeRowRemovedHandler);
					_Matrix.BeforeRowsRemoved += new MatrixRowsRemovedDelegate(this.MatrixBeforeRowsRemovedHandler);
					_Matrix.BeforeRowsCleared += new MatrixBeforeRowsClearedDelegate(this.MatrixBeforeRowsClearedHandler);
				}
			}
		}
		public Keyboard Keyboard
		{
			get
			{
				return _Keyboard;
			}
			set
			{
				_Keyboard = value;
			}
		}
		#region MatrixHandlers
		/// <summary>
		/// On MatrixRemoved; remove MatrixRow if it is in selection
		/// </summary>
		private void MatrixBeforeRowRemovedHandler(MatrixRow aMatrixRow)
		{
			if (aMatrixRow.Selected)
			{
				_SelectionModel.Remove(aMatrixRow);
			}
		}
		/// <summary>
		/// On MatrixRowsRemoved; remove all selected MatrixRows from selection
		/// </summary>
		private void MatrixBeforeRowsRemovedHandler(MatrixRowCollection aMatrixRows)
		{
			// Only selected rows are gathered, so the model gets one batch call, or none when no
			// removed row was selected.
			MatrixRowCollection removed = new MatrixRowCollection();
			foreach (MatrixRow row in aMatrixRows)
			{
				if (row.Selected)
				{
					removed.Add(row);
				}
			}
			if (removed.Count > 0)
			{
				_SelectionModel.Remove(removed);
			}
			
		}
		/// <summary>
		/// On MatrixRowsCleared; remove all selected MatrixRows from selection
		/// </summary>
		private void MatrixBeforeRowsClearedHandler()
		{
			_SelectionModel.Clear();
		}
		#endregion
		protected void AddRangeToSelection(MatrixRow aMatrixRow)
		{
			// With nothing selected there is no main row to anchor a range, so the press just
			// toggles the clicked row.
			if (_SelectionModel.IsEmpty)
			{
				if (aMatrixRow.Selected)
				{
					_SelectionModel.Remove(aMatrixRow);
				}
				else
				{
					_SelectionModel.Set(aMatrixRow);
				}
			}
			else
			{
				MatrixRow mainRow = _SelectionModel.MainRow;
				// The span runs from the clicked row to the main row, both included, in that
				// order; e.g. clicked 7 and main 4 give rows 7, 6, 5, 4, and equal indexes give
				// the single row.
				int start = aMatrixRow.Index;
				int end = mainRow.Index;
				MatrixRowCollection rows = new MatrixRowCollection();
				if (start == end)
				{
					MatrixRow row = _Matrix.Rows[start];
					rows.Add(row);
				}
				else if (start > end)
				{
					for (int i = start; i >= end; i--)
					{
						MatrixRow row = _Matrix.Rows[i];
						rows.Add(row);
					}
				}
				else if (start < end)
				{
					for (int i = start; i <= end; i++)
					{
						MatrixRow row = _Matrix.Rows[i];
						rows.Add(row);
					}
				}
				if (rows.Count > 0)
				{
					_SelectionModel.Set(rows);
				}
			}
		}
		public void MouseDown(MatrixRow aMatrixRow)
		{
			if (_SelectionModel.AllowSelect)
			{
				if (aMatrixRow == null)
				{
					// A press outside any row clears the selection only without modifiers, so a
					// Ctrl or Shift press on empty space keeps it.
					if (!_Keyboard.Shift.IsDown && !_Keyboard.Ctrl.IsDown && _SelectionModel.HasSelection)
					{
						_SelectionModel.Clear();
					}
				}
				else if (_Keyboard.Ctrl.IsDown && _SelectionModel.AllowMultiSelect)
				{
					if (aMatrixRow.Selected)
					{
						_SelectionModel.Remove(aMatrixRow);
					}
					else
					{
						_SelectionModel.Add(aMatrixRow);
					}
				}
				else if (_Keyboard.Shift.IsDown && _SelectionModel.AllowMultiSelect)
				{
					AddRangeToSelection(aMatrixRow);
				}
				else
				{
					// Without modifiers, or when multi-select is off, the clicked row replaces the
					// whole selection.
					_SelectionModel.Set(aMatrixRow);
				}
			}
		}
	}
}
