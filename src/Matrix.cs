/*
 * Lays out a grid of cells for a list view. It mirrors each row of a ListViewModel as a MatrixRow,
 * creates a MatrixCell for each row value in the matching MatrixColumn, and computes each cell's
 * bounds and text placement. Initialize hooks the model's row and value events and the columns'
 * width, sort and alignment events, then builds rows for the existing data; Clear undoes all of
 * that. The handlers keep cells in step with the model and re-raise each change as this class's
 * own event. Rows are held twice (natural order and display order) while columns store cells by
 * natural row index, so sorting only reorders the display list and moves cell tops.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
namespace quavono
{
	/// <summary>
	/// The interfaces below are implemented explicitly at the end of the class; rows and columns
	/// are handed this object as their provider for each one.
	/// </summary>
	public class Matrix :
		IGetRowHeight,
		IGetRowWidth,
		IGetRowIndex,
		IGetNaturalOrderRowIndex,
		IGetColumnIndex,
		IGetColumnLeft,
		IGetShowHotRow,
		IGetColumnCount
	{
		#region Fields

		/// <summary>
		/// Control every cell is parented to and the one refreshed when colors, font or alignment
		/// change; null before Initialize and again after Clear.
		/// </summary>
		Pan								_Pan;
		ListViewModel					_ListViewModel;
		MatrixColumnCollection			_Columns; // natural order
		ColumnSplitterModel				_ColumnSplitterModel;
		/// <summary>
		/// True from Initialize until Clear; refreshes of _Pan and the teardown in Clear run only
		/// while it is set.
		/// </summary>
		bool							_Initialized;
		/// <summary>
		/// Same MatrixRow objects as _Rows, reordered by Sort; this display order is what Rows, the
		/// indexer and IGetRowIndex expose.
		/// </summary>
		MatrixRowCollection				_SortedRows;
		MatrixRowCollection				_Rows; // natural order
		int								_RowHeight;
		/// <summary>
		/// Position in _Columns of the column last passed to Sort; Resort and the change handlers
		/// reuse it.
		/// </summary>
		int								_SortColumnIndex;
		SortOrder						_SortOrder; // sort order of sort column
		/// <summary>
		/// Optional outer source for ShowHotRow; when null the IGetShowHotRow implementation
		/// answers true.
		/// </summary>
		IGetShowHotRow					_IGetShowHotRow;
		Size							_Size;
		/// <summary>
		/// Dirty flag for the Size cache, set by any change to row count, column widths or row
		/// height and cleared when Size recomputes.
		/// </summary>
		bool							_NeedToCalculateSize;
		MatrixCellColors				_CellColors;
		Font							_CellFont;
		#endregion Fields
		public										Matrix	(
			)
		{
			// The matrix subscribes to its own color object here, so the CellColors setter has to
			// move that subscription whenever the object is replaced.
			_RowHeight						=TackleBox.Sizes.ListViewRowHeight;
			_SortedRows						=new MatrixRowCollection();
			_Rows							=new MatrixRowCollection();

			_CellColors						=new XPThemeMatrixCellColors();
			_CellColors.Changed				+=new ControlColorsChangedDelegate(CellColorsChangedHandler);
			_CellFont						=TackleBox.Fonts.Font;
		}
		/// <summary>
		/// Subscribes to the model's columns (comparer and format) and to the matrix columns
		/// (width, sort, alignment), and gives each matrix column this object as its index, left
		/// and count provider. UnhookColumns must remove exactly the same handlers.
		/// </summary>
		private void								HookColumns	(
			)
		{
			foreach (ListViewColumn listViewColumn in _ListViewModel.Columns)
			{
				listViewColumn.ComparerChanged	+=new ListViewColumnComparerChangedDelegate(ListViewColumnComparerChangedHandler);
				listViewColumn.FormatChanged	+=new ListViewColumnFormatChangedDelegate(ListViewColumnFormatChangedHandler);
			}
			foreach (MatrixColumn column in _Columns)
			{
				column.IGetColumnIndex		=(IGetColumnIndex)this;
				column.IGetColumnLeft		=(IGetColumnLeft)this;
				column.IGetColumnCount		=(IGetColumnCount)this;
				column.WidthChanged			+=new MatrixColumnWidthChangedDelegate(MatrixColumnWidthChangedHandler);
				column.SortChanged			+=new MatrixColumnSortChangedDelegate(MatrixColumnSortChangedHandler);
				column.TextAlignmentChanged	+=new MatrixColumnTextAlignmentChangedDelegate(MatrixColumnTextAlignmentChangedHandler);
			}
		}
		/// <summary>
		/// Removing with a freshly created delegate works because delegates with the same target
		/// and method compare equal. It reads _ListViewModel.Columns, so Clear has to call it
		/// before nulling the model.
		/// </summary>
		private void								UnhookColumns	(
			)
		{
			foreach (ListViewColumn listViewColumn in _ListViewModel.Columns)
			{
				listViewColumn.ComparerChanged	-=new ListViewColumnComparerChangedDelegate(ListViewColumnComparerChangedHandler);
				listViewColumn.FormatChanged	-=new ListViewColumnFormatChangedDelegate(ListViewColumnFormatChangedHandler);
			}
			foreach (MatrixColumn column in _Columns)
			{
				column.WidthChanged			-=new MatrixColumnWidthChangedDelegate(MatrixColumnWidthChangedHandler);
				column.SortChanged			-=new MatrixColumnSortChangedDelegate(MatrixColumnSortChangedHandler);
				column.TextAlignmentChanged	-=new MatrixColumnTextAlignmentChangedDelegate(MatrixColumnTextAlignmentChangedHandler);
			}
		}
		private void								HookModel	(
			)
		{
			// Each model notification maps to one ListViewModel*Handler below; UnhookModel must
			// list the same set.
			_ListViewModel.RowsCleared			+=new ListViewModelRowsClearedDelegate(ListViewModelRowsClearedHandler);
			_ListViewModel.RowAdded				+=new ListViewModelRowAddedDelegate(ListViewModelRowAddedHandler);
			_ListViewModel.RowsAdded			+=new ListViewModelRowsAddedDelegate(ListViewModelRowsAddedHandler);
			_ListViewModel.RowInserted			+=new ListViewModelRowInsertedDelegate(ListViewModelRowInsertedHandler);
			_ListViewModel.RowsInserted			+=new ListViewModelRowsInsertedDelegate(ListViewModelRowsInsertedHandler);
			_ListViewModel.RowRemoved			+=new ListViewModelRowRemovedDelegate(ListViewModelRowRemovedHandler);
			_ListViewModel.RowsRemoved			+=new ListViewModelRowsRemovedDelegate(ListViewModelRowsRemovedHandler);
			_ListViewModel.ValueChanged			+=new ListViewModelValueChangedDelegate(ListViewModelValueChangedHandler);
			_ListViewModel.ValuesChanged		+=new ListViewModelValuesChangedDelegate(ListViewModelValuesChangedHandler);
		}
		private void								UnhookModel	(
			)
		{
			_ListViewModel.RowsCleared			-=new ListViewModelRowsClearedDelegate(ListViewModelRowsClearedHandler);
			_ListViewModel.RowAdded				-=new ListViewModelRowAddedDelegate(ListViewModelRowAddedHandler);
			_ListViewModel.RowsAdded			-=new ListViewModelRowsAddedDelegate(ListViewModelRowsAddedHandler);
			_ListViewModel.RowInserted			-=new ListViewModelRowInsertedDelegate(ListViewModelRowInsertedHandler);
			_ListViewModel.RowsInserted			-=new ListViewModelRowsInsertedDelegate(ListViewModelRowsInsertedHandler);
			_ListViewModel.RowRemoved			-=new ListViewModelRowRemovedDelegate(ListViewModelRowRemovedHandler);
			_ListViewModel.RowsRemoved			-=new ListViewModelRowsRemovedDelegate(ListViewModelRowsRemovedHandler);
			_ListViewModel.ValueChanged			-=new ListViewModelValueChangedDelegate(ListViewModelValueChangedHandler);
			_ListViewModel.ValuesChanged		-=new ListViewModelValuesChangedDelegate(ListViewModelValuesChangedHandler);
		}
		/// <summary>
		/// Pads left-aligned text right by the cell margin and right-aligned text left by it;
		/// centered text is untouched.
		/// </summary>
		private void								AdjustForMargins	(
			MatrixCell														aMatrixCell
			)
		{
			if (aMatrixCell.Column.TextAlignment.Horizontal.Left)
			{
				Point textLocation		=aMatrixCell.TextLocation;
				textLocation.Offset(TackleBox.Sizes.ListViewCellMargin,0);
				aMatrixCell.TextLocation=textLocation;
			}
			if (aMatrixCell.Column.TextAlignment.Horizontal.Right)
			{
				// The left shift is skipped unless X exceeds the margin, so a shifted X stays at
				// least 1: with margin 4, X 30 becomes 26 while X 4 stays 4.
				if (aMatrixCell.TextLocation.X>TackleBox.Sizes.ListViewCellMargin)
				{
					Point textLocation	=aMatrixCell.TextLocation;
					textLocation.Offset(-TackleBox.Sizes.ListViewCellMargin,0);
					aMatrixCell.TextLocation=textLocation;
				}
			}
		}
		private void								CalculateCellPosition	(
			MatrixCell														aMatrixCell
			)
		{
			// Left comes from the column, Top from the row's height times its Index; height 17 at
			// index 3 gives Top 51. Rows get this matrix as their IGetRowIndex, which answers with
			// the display position.
			aMatrixCell.Bounds.Left			=aMatrixCell.Column.Left;
			aMatrixCell.Bounds.Top			=aMatrixCell.Row.Height*aMatrixCell.Row.Index;
		}
		private void								CalculateCellSize	(
			MatrixCell														aMatrixCell
			)
		{
			// Every cell is _RowHeight tall. A column with a splitter adds the splitter's
			// effective width only when the column is wider than 0, so a zero-width column stays
			// 0; width 80 with splitter 4 gives 84.
			aMatrixCell.Bounds.Height		=_RowHeight;
			int width						=aMatrixCell.Column.Width;
			if (aMatrixCell.Column.ColumnSplitter!=null && width>0)
			{
				width						+=aMatrixCell.Column.ColumnSplitter.EffectiveWidth;
			}
			aMatrixCell.Bounds.Width		=width;
		}
		public void									UpdateRowSizeAndPosition	(
			MatrixRow														aRow
			)
		{
			// Despite its name this holds the row's natural-order index, which is where each
			// column keeps this row's cell.
			int columnIndex					=aRow.NaturalOrderRowIndex;
			foreach (MatrixColumn matrixColumn in _Columns)
			{
				// Each column is resynced before its cell is sized and placed, the same order
				// Reposition and Sort use.
				matrixColumn.ResyncBounds();
				MatrixCell cell				=matrixColumn.Cells[columnIndex];
				CalculateCellSize(cell);
				CalculateCellPosition(cell);
				CalculateRowTextLocation(cell);
			}
		}
		public void									CalculateRowTextLocation	(
			MatrixCell														aMatrixCell
			)
		{
			// Measures the text with the matrix font inside the cell's current bounds, so the cell
			// must be sized first. The whole metric is kept so later width changes can realign
			// without measuring again.
			TextMetric textMetric			=TextRuler.MeasureAndPosition(aMatrixCell.Text,_CellFont,aMatrixCell.Bounds.Size,aMatrixCell.Column.TextAlignment);
			aMatrixCell.TextMetric			=textMetric;
			aMatrixCell.TextLocation		=textMetric.Location;
			aMatrixCell.TranslateTransform	=textMetric.TranslateTransform;
			AdjustForMargins(aMatrixCell);
			// The cell's width includes the splitter's effective width (see CalculateCellSize), so
			// right-aligned text is moved left by that amount from the measured location.
			if (aMatrixCell.Column.TextAlignment.Horizontal.Right)
			{
				Point textLocation			=textMetric.Location;
				textLocation.Offset(-aMatrixCell.Column.ColumnSplitter.EffectiveWidth,0);
				aMatrixCell.TextLocation	=textLocation;
			}
		}
		public void									CalculateRowTextLocationFromCurrentTextSize	(
			MatrixCell														aMatrixCell
			)
		{
			// Align is called for its effect on the stored TextMetric; Location and
			// TranslateTransform are read back from that metric afterwards. Used when only bounds
			// change and the text is the same.
			TextRuler.Align(aMatrixCell.Bounds.Size,aMatrixCell.TextMetric,aMatrixCell.Column.TextAlignment);
			aMatrixCell.TextLocation		=aMatrixCell.TextMetric.Location;
			aMatrixCell.TranslateTransform	=aMatrixCell.TextMetric.TranslateTransform;
			AdjustForMargins(aMatrixCell);
			if (aMatrixCell.Column.TextAlignment.Horizontal.Right)
			{
				Point textLocation			=aMatrixCell.TextLocation;
				textLocation.Offset(-aMatrixCell.Column.ColumnSplitter.EffectiveWidth,0);
				aMatrixCell.TextLocation	=textLocation;
			}
		}
		private Size								CalculateSize				(
			)
		{
			// Height is rows times row height, so 12 rows of 17 give 204. Width sums every column
			// plus, when a splitter model exists, the effective width of the splitter mapped to
			// each column; with no columns yet it is 0.
			int height						=_SortedRows.Count*_RowHeight;
			int width						=0;
			if (_Columns!=null)
			{
				foreach (MatrixColumn column in _Columns)
				{
					width					+=column.Width;
					if (_ColumnSplitterModel!=null)
					{
						ColumnSplitter splitter=_ColumnSplitterModel.Splitters[column];
						width				+=splitter.EffectiveWidth;
					}
				}
			}
			return new Size(width,height);
		}
		private MatrixCell							CreateCell					(
			Control															aParent,
			object															aData,
			MatrixColumn													aMatrixColumn,
			MatrixRow														aMatrixRow
			)
		{
			MatrixCell cell					=new MatrixCell(aData,aMatrixColumn,aMatrixRow);
			// The model column is found at the matrix column's Index, so the two column lists are
			// expected to line up by position.
			ListViewColumn column			=_ListViewModel.Columns[aMatrixColumn.Index];
			// Image-typed columns (Image or any subclass) store the value as the cell's image and
			// get no text; all other columns store the model's formatted string.
			if (column.DataType==typeof(Image) || column.DataType.IsSubclassOf(typeof(Image)))
			{
				cell.Image					=(Image)aData;
			}
			else
			{
				cell.Text					=column.FormatData(aData);
			}
			// Size and text placement are set here, but Left and Top are left to the caller, which
			// follows with UpdateRowSizeAndPosition or Reposition.
			cell.Parent						=_Pan;
			CalculateCellSize(cell);
			CalculateRowTextLocation(cell);
			// CellCreated fires before the cell is added to its column.
			TriggerCellCreated(cell);
			return cell;
		}
		private void								CreateCellsForRow			(
			MatrixRow														aMatrixRow,
			Control															aParent
			)
		{
			int i							=0;
			// The i-th value goes to the i-th column in _Columns order, so the model must give no
			// more values than there are columns.
			IList values					=_ListViewModel.GetRowValues(aMatrixRow.Data);
			foreach (object datum in values)
			{
				MatrixColumn matrixColumn	=_Columns[i];
				MatrixCell cell				=CreateCell(aParent,datum,matrixColumn,aMatrixRow);
				matrixColumn.Add(cell);
				i++;
			}

			// Runs once, after every value of the row has its cell in a column.
			aMatrixRow.AfterCellsCreated();
		}
		private void								CreateCellsForRow			(
			MatrixRow														aMatrixRow,
			Control															aParent,
			int																aRowIndex
			)
		{
			int i							=0;
			IList values					=_ListViewModel.GetRowValues(aMatrixRow.Data);
			foreach (object datum in values)
			{
				MatrixColumn matrixColumn	=_Columns[i];
				MatrixCell cell				=CreateCell(aParent,datum,matrixColumn,aMatrixRow);
				// Inserting at aRowIndex keeps each column's cell list aligned with the position
				// the row was given in _Rows.
				matrixColumn.Insert(aRowIndex,cell);
				i++;
			}
			aMatrixRow.AfterCellsCreated();
		}
		private void								ClearCellsForRow			(
			int																aNaturalOrderRowIndex
			)
		{
			foreach (MatrixColumn column in _Columns)
			{
				MatrixCell cell				=column.Cells[aNaturalOrderRowIndex];
				// The cell is detached from its parent before it leaves the column.
				cell.Parent					=null;
				column.Cells.RemoveAt(aNaturalOrderRowIndex);
			}
		}
		private MatrixRow							CreateMatrixRow				(
			object															aData
			)
		{
			// The new row is given this matrix for its display index, natural index, height, width
			// and hot-row answers.
			MatrixRow row					=new MatrixRow(aData,_Columns);
			row.IGetRowIndex				=this;
			row.IGetNaturalOrderRowIndex	=this;
			row.IGetRowHeight				=this;
			row.IGetRowWidth				=this;
			row.IGetShowHotRow				=this;
			return row;
		}
		private MatrixCell							Find						(
			int																aColumn,
			int																aRow
			)
		{
			// aColumn is a position in _Columns and aRow a display position; the row's natural
			// index then picks the cell, because columns store cells in natural order. After a
			// descending sort, aRow 0 may map to natural index 9.
			MatrixColumn matrixColumn		=(MatrixColumn)_Columns[aColumn];
			MatrixRow matrixRow				=(MatrixRow)_SortedRows[aRow];
			MatrixCell cell					=matrixColumn.Cells[matrixRow.NaturalOrderRowIndex];
			return cell;
		}
		private MatrixRow							GetMatrixRowForData			(
			object															aRowData
			)
		{
			// Searches the natural-order list with the data object itself and throws when no row
			// matches.
			int naturalRowIndex				=_Rows.IndexOf(aRowData);
			if (naturalRowIndex==-1)
			{
				throw new Exception(GetType().FullName+string.Format(".ListViewModelRowRemovedHandler(): MatrixRow not found for {0}",aRowData));
			}
			MatrixRow matrixRow				=_Rows[naturalRowIndex];
			return matrixRow;
		}
		private void								RemoveRow					(
			MatrixRow aMatrixRow
			)
		{
			// A hot row has its hot control cleared through a cell's HotControlSelector before its
			// cells are removed.
			if (aMatrixRow.IsHot)
			{
				MatrixCell cell				=(MatrixCell)aMatrixRow.Columns[0].Cells[0];
				cell.HotControlSelector.HotControl	=null;
			}
			// The natural index is read once before anything changes, since both the cell lists
			// and _Rows.RemoveAt need the same value.
			int naturalOrderRowIndex		=aMatrixRow.NaturalOrderRowIndex;
			ClearCellsForRow(naturalOrderRowIndex);
			aMatrixRow.Clear();
			// The display list is searched by object and the natural list is cut at the index, so
			// both lose the same row.
			_SortedRows.Remove(aMatrixRow);
			_Rows.RemoveAt(naturalOrderRowIndex);
		}
		private void Resort(
			)
		{
			// Sorts again with the stored column and order, then repositions every cell.
			Sort(_SortColumnIndex,_SortOrder);
			Reposition();
		}
		private void Reposition(
			)
		{
			// Moves cells without resizing or remeasuring them; for changes to the row set or
			// order, not to row height or widths.
			foreach (MatrixColumn column in _Columns)
			{
				column.ResyncBounds();
				foreach (MatrixCell cell in column.Cells)
				{
					CalculateCellPosition(cell);
				}
			}
		}
		private void CellColorsChangedHandler(
			)
		{
			// _Pan is null before Initialize and after Clear, so the refresh is skipped then.
			if (_Initialized)
			{
				_Pan.Refresh();
			}
		}
		private void								ListViewColumnComparerChangedHandler	(
			ListViewColumn													aColumn
			)
		{
			// Matrix columns are matched to model columns by name. Only a comparer change on the
			// current sort column matters, and natural order uses no comparer.
			if (_SortColumnIndex==_Columns.IndexOf(aColumn.Name) && _SortOrder!=SortOrder.Natural)
			{
				Sort(_SortColumnIndex,_SortOrder);
			}
		}
		private void								ListViewColumnFormatChangedHandler		(
			ListViewColumn													aListViewColumn
			)
		{
			// Every cell in the column is reformatted from its stored Data; the event reports the
			// column's position.
			MatrixColumn column				=_Columns[aListViewColumn.Name];
			foreach (MatrixCell cell in column.Cells)
			{
				cell.Text					=aListViewColumn.FormatData(cell.Data);
			}
			TriggerColumnFormatChanged(column.Index);
		}
		private void								ListViewModelPopulatedHandler			(
			)
		{
			if (_Initialized)
			{
				_Initialized					=false;
				while (_Rows.Count>0)
				{
					RemoveRow(_Rows[0]);
				}
				foreach (MatrixColumn c in _Columns)
				{
					c.Clear();
				}
				_Rows.Clear();
				_SortedRows.Clear();
				_NeedToCalculateSize		=true;
			}
		}
		private void								ListViewModelRowsClearedHandler			(
			)
		{
			// Rows are removed from the front one at a time so each passes through RemoveRow; the
			// column and list clears afterwards drop anything left. Unlike Clear, the hooks and
			// references stay in place.
			TriggerBeforeRowsCleared();
			while (_Rows.Count>0)
			{
				RemoveRow(_Rows[0]);
			}
			foreach (MatrixColumn c in _Columns)
			{
				c.Clear();
			}
			_Rows.Clear();
			_SortedRows.Clear();
			_NeedToCalculateSize		=true;
			TriggerRowsCleared();
		}
		private void								ListViewModelRowAddedHandler			(
			object															aData
			)
		{
			_NeedToCalculateSize		=true;
			MatrixRow matrixRow			=CreateMatrixRow(aData);
			_Rows.Add(matrixRow);
			_SortedRows.Add(matrixRow);
			CreateCellsForRow(matrixRow,_Pan);
			// A sorted matrix resorts so the new row lands in place and the rows below it move; in
			// natural order the row is appended last, so only its own cells need placing.
			if (_SortOrder!=SortOrder.Natural)
			{
				Resort();
			}
			else
			{
				UpdateRowSizeAndPosition(matrixRow);
			}
			TriggerRowAdded(matrixRow);
		}
		private void								ListViewModelRowsAddedHandler			(
			IList															aRows
			)
		{
			_NeedToCalculateSize		=true;
			MatrixRowCollection addedMatrixRows=new MatrixRowCollection();
			foreach (object data in aRows)
			{
				MatrixRow matrixRow		=CreateMatrixRow(data);
				_Rows.Add(matrixRow);
				_SortedRows.Add(matrixRow);
				CreateCellsForRow(matrixRow,_Pan);
				// Each row is placed as it is added; a sorted matrix then resorts once for the
				// whole batch.
				UpdateRowSizeAndPosition(matrixRow);
				addedMatrixRows.Add(matrixRow);
			}
			if (_SortOrder!=SortOrder.Natural)
			{
				Resort();
			}
			TriggerRowsAdded(addedMatrixRows);
		}
		private void								ListViewModelRowInsertedHandler			(
			int																aRowIndex,
			object															aData
			)
		{
			_NeedToCalculateSize		=true;
			MatrixRow matrixRow			=CreateMatrixRow(aData);
			// The row goes in at the same index in both lists: in natural order they are
			// identical, and in sorted order Resort puts it right. Reposition is needed because
			// every row after the index moves down one.
			_Rows.Insert(aRowIndex,matrixRow);
			_SortedRows.Insert(aRowIndex,matrixRow);
			CreateCellsForRow(matrixRow,_Pan,aRowIndex);
			if (_SortOrder!=SortOrder.Natural)
			{
				Resort();
			}
			else
			{
				Reposition();
			}
			TriggerRowInserted(aRowIndex,matrixRow);
		}
		private void								ListViewModelRowsInsertedHandler		(
			int																aRowIndex,
			IList															aRows
			)
		{
			_NeedToCalculateSize		=true;
			MatrixRowCollection insertedMatrixRows=new MatrixRowCollection();
			// The index advances with each row so the batch keeps its order: three rows inserted
			// at 2 land at 2, 3 and 4. The event still reports the first index.
			int rowIndex				=aRowIndex;
			foreach (object data in aRows)
			{
				MatrixRow matrixRow		=CreateMatrixRow(data);
				_Rows.Insert(rowIndex,matrixRow);
				_SortedRows.Insert(rowIndex,matrixRow);
				CreateCellsForRow(matrixRow,_Pan,rowIndex);
				insertedMatrixRows.Add(matrixRow);
				rowIndex++;
			}
			if (_SortOrder!=SortOrder.Natural)
			{
				Resort();
			}
			else
			{
				Reposition();
			}
			TriggerRowsInserted(aRowIndex,insertedMatrixRows);
		}
		private void								ListViewModelRowRemovedHandler			(
			object															aData
			)
		{
			_NeedToCalculateSize		=true;
			// Throws if the data is not in the matrix, before any event fires.
			MatrixRow matrixRow			=GetMatrixRowForData(aData);
			TriggerBeforeRowRemoved(matrixRow);
			RemoveRow(matrixRow);
			// Rows after the removed one move up, so every cell is repositioned; RowRemoved
			// receives the detached row.
			Reposition();
			TriggerRowRemoved(matrixRow);
		}
		private void								ListViewModelRowsRemovedHandler			(
			IList															aRows
			)
		{
			_NeedToCalculateSize		=true;
			MatrixRowCollection matrixRowsToRemove=new MatrixRowCollection();
			// All rows are resolved before any is removed, so BeforeRowsRemoved sees the full set
			// and a missing item throws before anything changes. RemoveRow reads each natural
			// index afresh, so earlier removals do not misplace later ones.
			foreach (object data in aRows)
			{
				MatrixRow matrixRow	=GetMatrixRowForData(data);
				matrixRowsToRemove.Add(matrixRow);
			}
			TriggerBeforeRowsRemoved(matrixRowsToRemove);
			foreach (MatrixRow matrixRow in matrixRowsToRemove)
			{
				RemoveRow(matrixRow);
			}
			Reposition();
			TriggerRowsRemoved(matrixRowsToRemove);
		}
		private void								ListViewModelValueChangedHandler		(
			int																aColumnIndex,
			int																aRowIndex,
			object															aData
			)
		{
			// aRowIndex indexes the column's cell list directly, so it is a natural-order index,
			// not a display position.
			MatrixCell cell				=_Columns[aColumnIndex].Cells[aRowIndex];
			cell.Data					=aData;
			ListViewColumn column		=_ListViewModel.Columns[aColumnIndex];
			cell.Text					=column.FormatData(aData);
			CalculateRowTextLocation(cell);
			// Only a change in the sort column can change order, and natural order never resorts.
			if (_SortOrder!=SortOrder.Natural && _SortColumnIndex==aColumnIndex)
			{
				Resort();
			}
			TriggerValueChanged(cell);
		}
		private void								ListViewModelValuesChangedHandler		(
			MatrixValueChangeCollection										aValueChanges
			)
		{
			MatrixCellCollection cellsToChange	=new MatrixCellCollection();
			// Resort runs at most once for the batch, however many changes touch the sort column.
			bool resort					=false;
			foreach (MatrixValueChange valueChange in aValueChanges)
			{
				MatrixCell cell			=_Columns[valueChange.ColumnIndex].Cells[valueChange.RowIndex];
				cell.Data				=valueChange.Data;
				ListViewColumn column	=_ListViewModel.Columns[valueChange.ColumnIndex];
				cell.Text				=column.FormatData(cell.Data);
				CalculateRowTextLocation(cell);
				cellsToChange.Add(cell);
				if (_SortOrder!=SortOrder.Natural && _SortColumnIndex==valueChange.ColumnIndex)
				{
					resort				=true;
				}
			}
			if (resort)
			{
				Resort();
			}
			TriggerValuesChanged(cellsToChange);
		}
		private void								MatrixColumnTextAlignmentChangedHandler(
			MatrixColumn													aColumn
			)
		{
			if (_Initialized)
			{
				_Pan.Refresh();
			}
		}
		private void								MatrixColumnSortChangedHandler			(
			int																aColumnIndex,
			SortOrder														aSortOrder
			)
		{
			// A column's own sort request becomes a full Sort of the matrix.
			Sort(aColumnIndex,aSortOrder);
		}
		private void								MatrixColumnWidthChangedHandler			(
			MatrixColumn													aColumn
			)
		{
			_NeedToCalculateSize	=true;
			// Only the changed column and those to its right move, so the loop starts at its
			// index: widening column 2 of 5 updates columns 2, 3 and 4. Text is realigned from the
			// stored metric rather than measured again.
			int index				=_Columns.IndexOf(aColumn);
			for (int i=index;i<_Columns.Count;i++)
			{
				MatrixColumn column	=_Columns[i];
				column.ResyncBounds();
				foreach (MatrixCell cell in column.Cells)
				{
					CalculateCellPosition(cell);
					CalculateCellSize(cell);
					CalculateRowTextLocationFromCurrentTextSize(cell);
				}
			}
			TriggerColumnWidthChanged(aColumn);
		}
		private void								MatrixCellClickHandler					(
			MatrixCell														aMatrixCell
			)
		{
			TriggerMatrixCellClick(aMatrixCell);
		}
		private void								MatrixCellDoubleClickHandler			(
			MatrixCell														aMatrixCell
			)
		{
			TriggerMatrixCellDoubleClick(aMatrixCell);
		}
		public void									Initialize				(
			ListViewModel													aListViewModel,
			Pan																aPan,
			MatrixColumnCollection											aColumns,
			ColumnSplitterModel												aColumnSplitterModel
			)	
		{
			// Any earlier model is released first; this must run before the fields are overwritten
			// because Clear unhooks through them.
			Clear();
			// The flag is set before rows are built, so refreshes treat the matrix as live from
			// here on.
			_Initialized				=true;
			_Pan						=aPan;
			_ListViewModel				=aListViewModel;
			_Columns					=aColumns;
			_ColumnSplitterModel		=aColumnSplitterModel;
			_NeedToCalculateSize		=true;

			HookModel();
			HookColumns();

			// Rows start in the model's order in both lists and are placed by the single
			// Reposition at the end; the stored sort column and order are kept but no sort runs
			// here.
			foreach (object rowData in aListViewModel.GetRows())
			{
				MatrixRow matrixRow		=CreateMatrixRow(rowData);
				_Rows.Add(matrixRow);
				_SortedRows.Add(matrixRow);
				CreateCellsForRow(matrixRow,_Pan);
			}
			Reposition();
		}
		public void									Clear					(
			)
		{
			if (_Initialized)
			{
				// Everything here runs only after Initialize, so Clear on a new or already cleared
				// matrix does nothing.
				_Initialized				=false;
				while (_Rows.Count>0)
				{
					RemoveRow(_Rows[0]);
				}
				foreach (MatrixColumn c in _Columns)
				{
					c.Clear();
				}
				_Rows.Clear();
				_SortedRows.Clear();

				// Unhooking happens before _ListViewModel is nulled because UnhookColumns reads
				// its columns; _Columns stays set.
				UnhookModel();
				UnhookColumns();

				_Pan					=null;
				_ListViewModel			=null;
				_ColumnSplitterModel	=null;
				_NeedToCalculateSize	=true;
			}
		}
		public void									Sort					(
			int																aColumnIndex,
			SortOrder														aSortOrder
			)
		{
			// The target column gets the new order and every other column is reset to natural, so
			// at most one column shows a sort order.
			_SortColumnIndex			=aColumnIndex;
			_SortOrder					=aSortOrder;
			MatrixColumn targetCol		=(MatrixColumn)_Columns[aColumnIndex];
			targetCol.SortOrder			=aSortOrder;
			foreach (MatrixColumn matrixColumn in _Columns)
			{
				if (matrixColumn!=targetCol)
				{
					matrixColumn.SortOrder=SortOrder.Natural;
				}
			}
			// Natural restores model order, while ascending and descending compare through the
			// model by the target column; any other value throws.
			MatrixSorter sorter;
			switch (_SortOrder)
			{
				case SortOrder.Natural:
					sorter				=new NaturalOrderMatrixSorter();
					break;
				case SortOrder.Ascending:
					sorter				=new AscendingMatrixSorter(_ListViewModel,targetCol);
					break;
				case SortOrder.Descending:
					sorter				=new DescendingMatrixSorter(_ListViewModel,targetCol);
					break;
				default:
					throw new Exception(GetType().FullName+string.Format(".Sort(): {0} Unknown SortOrder.",aSortOrder));
			}
			// Only the display list is reordered; cells stay in natural order inside their
			// columns, so the loop below just recomputes each cell's Top from its row's new index.
			_SortedRows.Sort(sorter);

			// Reposition the cells within the matrix...
			foreach (MatrixColumn matrixColumn in _Columns)
			{
				matrixColumn.ResyncBounds();
				foreach (MatrixCell matrixCell in matrixColumn.Cells)
				{
					CalculateCellPosition(matrixCell);
				}
			}
			TriggerSortChanged(_SortColumnIndex,_SortOrder);
		}
		public MatrixColumnCollection				Columns					{get{return _Columns;}}
		/// <summary>
		/// The setter moves the Changed subscription from the old object to the result of
		/// value.Clone() and refreshes _Pan when initialized; a null value throws.
		/// </summary>
		public MatrixCellColors						CellColors				
		{
			get
			{
				return _CellColors;
			}
			set
			{
				_CellColors.Changed		-=new ControlColorsChangedDelegate(CellColorsChangedHandler);
				if (value==null)
				{
					throw new Exception(GetType().FullName+".set_CellColors(): value is null.");
				}
				_CellColors				=(MatrixCellColors)value.Clone();
				_CellColors.Changed		+=new ControlColorsChangedDelegate(CellColorsChangedHandler);
				if (_Initialized)
				{
					_Pan.Refresh();
				}
			}
		}
		public Font									CellFont				
		{
			get
			{
				return _CellFont;
			}
			set
			{
				// Font.Clone returns a copy; a null value throws a NullReferenceException here.
				_CellFont				=(Font)value.Clone();
				if (_Initialized)
				{
					_Pan.Refresh();
				}
			}
		}
		/// <summary>
		/// Exposes display order, not natural order.
		/// </summary>
		public MatrixRowCollection					Rows					{get{return _SortedRows;}}
		/// <summary>
		/// Setting the height resizes, re-places and remeasures every cell, then raises
		/// RowHeightChanged even when there are no columns.
		/// </summary>
		public int									RowHeight				{get{return _RowHeight;}set{_RowHeight=value;_NeedToCalculateSize=true;if (_Columns!=null){foreach (MatrixColumn column in _Columns){column.ResyncBounds();foreach (MatrixCell cell in column.Cells){CalculateCellPosition(cell);CalculateCellSize(cell);CalculateRowTextLocation(cell);}}}TriggerRowHeightChanged();}}
		public ColumnSplitterModel					ColumnSplitterModel		{get{return _ColumnSplitterModel;}}
		/// <summary>
		/// Cached value, recomputed only after something has set _NeedToCalculateSize.
		/// </summary>
		public Size									Size					{get{if (_NeedToCalculateSize){_NeedToCalculateSize=false;_Size=CalculateSize();}return _Size;}}
		public SortOrder							SortOrder				{get{return _SortOrder;}}
		public int									SortColumnIndex			{get{return _SortColumnIndex;}}
		/// <summary>
		/// Column by position in _Columns, row by display position.
		/// </summary>
		public MatrixCell							this					[int aColumn,int aRow]{get{return Find(aColumn,aRow);}}
		public IGetShowHotRow						IGetShowHotRow			{get{return _IGetShowHotRow;}set{_IGetShowHotRow=value;}}
		// callbacks
		private	MatrixColumnFormatChangedDelegate	_ColumnFormatChangedDelegate;
		/// <summary>
		/// Each event keeps its own multicast delegate; add and remove combine it through
		/// Delegator, and each Trigger method invokes it only when it is not null.
		/// </summary>
		private	MatrixColumnWidthChangedDelegate	_ColumnWidthChangedDelegate;
		private	MatrixRowHeightChangedDelegate		_RowHeightChangedDelegate;
		private	MatrixColumnSortChangedDelegate		_SortChangedDelegate;
		private	MatrixCellClickDelegate				_MatrixCellClickDelegate;
		private	MatrixCellDoubleClickDelegate		_MatrixCellDoubleClickDelegate;
		private	MatrixCellCreatedDelegate			_CellCreatedDelegate;
		private	MatrixBeforeRowsClearedDelegate		_BeforeRowsClearedDelegate;
		private	MatrixRowsClearedDelegate			_SortedRowsClearedDelegate;
		private	MatrixRowAddedDelegate				_RowAddedDelegate;
		private	MatrixRowsAddedDelegate				_SortedRowsAddedDelegate;
		private	MatrixRowInsertedDelegate			_RowInsertedDelegate;
		private	MatrixRowsInsertedDelegate			_SortedRowsInsertedDelegate;
		private	MatrixRowRemovedDelegate			_RowRemovedDelegate;
		/// <summary>
		/// The before-removal events reuse the delegate types of the matching after-removal events.
		/// </summary>
		private	MatrixRowRemovedDelegate			_BeforeRowRemovedDelegate;
		private	MatrixRowsRemovedDelegate			_SortedRowsRemovedDelegate;
		private	MatrixRowsRemovedDelegate			_BeforeRowsRemovedDelegate;
		private	MatrixValueChangedDelegate			_ValueChangedDelegate;
		private	MatrixValuesChangedDelegate			_ValuesChangedDelegate;

		private void								TriggerColumnFormatChanged		(
			int																aColumnIndex
			)
		{
			if (_ColumnFormatChangedDelegate!=null)
			{
				_ColumnFormatChangedDelegate(aColumnIndex);
			}
		}
		public event MatrixColumnFormatChangedDelegate ColumnFormatChanged
		{
			add{_ColumnFormatChangedDelegate	=(MatrixColumnFormatChangedDelegate)Delegator.Add(_ColumnFormatChangedDelegate,value);}
			remove{_ColumnFormatChangedDelegate	=(MatrixColumnFormatChangedDelegate)Delegator.Remove(_ColumnFormatChangedDelegate,value);}
		}
		private void								TriggerColumnWidthChanged		(
			MatrixColumn													aColumn
			)
		{
			if (_ColumnWidthChangedDelegate!=null)
			{
				_ColumnWidthChangedDelegate(aColumn);
			}
		}
		public event MatrixColumnWidthChangedDelegate ColumnWidthChanged
		{
			add{_ColumnWidthChangedDelegate	=(MatrixColumnWidthChangedDelegate)Delegator.Add(_ColumnWidthChangedDelegate,value);}
			remove{_ColumnWidthChangedDelegate	=(MatrixColumnWidthChangedDelegate)Delegator.Remove(_ColumnWidthChangedDelegate,value);}
		}
		private void								TriggerRowHeightChanged			(
			)
		{
			if (_RowHeightChangedDelegate!=null)
			{
				_RowHeightChangedDelegate();
			}
		}
		public event MatrixRowHeightChangedDelegate RowHeightChanged
		{
			add{_RowHeightChangedDelegate=(MatrixRowHeightChangedDelegate)Delegator.Add(_RowHeightChangedDelegate,value);}
			remove{_RowHeightChangedDelegate=(MatrixRowHeightChangedDelegate)Delegator.Remove(_RowHeightChangedDelegate,value);}
		}
		private void								TriggerSortChanged				(
			int																aColumnIndex,
			SortOrder														aSortOrder
			)
		{
			if (_SortChangedDelegate!=null)
			{
				_SortChangedDelegate(aColumnIndex,aSortOrder);
			}
		}
		public event MatrixColumnSortChangedDelegate SortChanged
		{
			add{_SortChangedDelegate	=(MatrixColumnSortChangedDelegate)Delegator.Add(_SortChangedDelegate,value);}
			remove{_SortChangedDelegate	=(MatrixColumnSortChangedDelegate)Delegator.Remove(_SortChangedDelegate,value);}
		}
		protected void								TriggerCellCreated				(
			MatrixCell														aCell
			)
		{
			if (_CellCreatedDelegate!=null)
			{
				_CellCreatedDelegate(aCell);
			}
		}
		public event MatrixCellCreatedDelegate CellCreated
		{
			add{_CellCreatedDelegate	=(MatrixCellCreatedDelegate)Delegator.Add(_CellCreatedDelegate,value);}
			remove{_CellCreatedDelegate	=(MatrixCellCreatedDelegate)Delegator.Remove(_CellCreatedDelegate,value);}
		}
		/// <summary>
		/// Public so a caller can raise a click for a cell; the cell goes straight to subscribers.
		/// </summary>
		public void									TriggerMatrixCellClick			(
			MatrixCell														aCell
			)
		{
			if (_MatrixCellClickDelegate!=null)
			{
				_MatrixCellClickDelegate(aCell);
			}
		}
		public event MatrixCellClickDelegate			MatrixCellClick
		{
			add{_MatrixCellClickDelegate=(MatrixCellClickDelegate)Delegator.Add(_MatrixCellClickDelegate,value);}
			remove{_MatrixCellClickDelegate=(MatrixCellClickDelegate)Delegator.Remove(_MatrixCellClickDelegate,value);}
		}
		public void									TriggerMatrixCellDoubleClick				(
			MatrixCell														aCell
			)
		{
			if (_MatrixCellDoubleClickDelegate!=null)
			{
				_MatrixCellDoubleClickDelegate(aCell);
			}
		}
		public event MatrixCellDoubleClickDelegate		MatrixCellDoubleClick
		{
			add{_MatrixCellDoubleClickDelegate=(MatrixCellDoubleClickDelegate)Delegator.Add(_MatrixCellDoubleClickDelegate,value);}
			remove{_MatrixCellDoubleClickDelegate=(MatrixCellDoubleClickDelegate)Delegator.Remove(_MatrixCellDoubleClickDelegate,value);}
		}
		/// <summary>
		/// BeforeRowsCleared fires before any row is removed, RowsCleared after both lists are
		/// empty.
		/// </summary>
		protected void								TriggerBeforeRowsCleared		(
			)
		{
			if (_BeforeRowsClearedDelegate!=null)
			{
				_BeforeRowsClearedDelegate();
			}
		}
		public event MatrixBeforeRowsClearedDelegate BeforeRowsCleared
		{
			add{_BeforeRowsClearedDelegate	=(MatrixBeforeRowsClearedDelegate)Delegator.Add(_BeforeRowsClearedDelegate,value);}
			remove{_BeforeRowsClearedDelegate	=(MatrixBeforeRowsClearedDelegate)Delegator.Remove(_BeforeRowsClearedDelegate,value);}
		}
		protected void								TriggerBeforeRowRemoved				(
			MatrixRow														aMatrixRow
			)
		{
			if (_BeforeRowRemovedDelegate!=null)
			{
				_BeforeRowRemovedDelegate(aMatrixRow);
			}
		}
		public event MatrixRowRemovedDelegate BeforeRowRemoved
		{
			add{_BeforeRowRemovedDelegate	=(MatrixRowRemovedDelegate)Delegator.Add(_BeforeRowRemovedDelegate,value);}
			remove{_BeforeRowRemovedDelegate	=(MatrixRowRemovedDelegate)Delegator.Remove(_BeforeRowRemovedDelegate,value);}
		}
		protected void								TriggerBeforeRowsRemoved		(
			MatrixRowCollection												aMatrixRows
			)
		{
			if (_BeforeRowsRemovedDelegate!=null)
			{
				_BeforeRowsRemovedDelegate(aMatrixRows);
			}
		}
		public event MatrixRowsRemovedDelegate BeforeRowsRemoved
		{
			add{_BeforeRowsRemovedDelegate	=(MatrixRowsRemovedDelegate)Delegator.Add(_BeforeRowsRemovedDelegate,value);}
			remove{_BeforeRowsRemovedDelegate	=(MatrixRowsRemovedDelegate)Delegator.Remove(_BeforeRowsRemovedDelegate,value);}
		}
		protected void								TriggerRowsCleared				(
			)
		{
			if (_SortedRowsClearedDelegate!=null)
			{
				_SortedRowsClearedDelegate();
			}
		}
		public event MatrixRowsClearedDelegate RowsCleared
		{
			add{_SortedRowsClearedDelegate	=(MatrixRowsClearedDelegate)Delegator.Add(_SortedRowsClearedDelegate,value);}
			remove{_SortedRowsClearedDelegate	=(MatrixRowsClearedDelegate)Delegator.Remove(_SortedRowsClearedDelegate,value);}
		}
		protected void								TriggerRowAdded					(
			MatrixRow														aMatrixRow
			)
		{
			if (_RowAddedDelegate!=null)
			{
				_RowAddedDelegate(aMatrixRow);
			}
		}
		public event MatrixRowAddedDelegate RowAdded
		{
			add{_RowAddedDelegate	=(MatrixRowAddedDelegate)Delegator.Add(_RowAddedDelegate,value);}
			remove{_RowAddedDelegate	=(MatrixRowAddedDelegate)Delegator.Remove(_RowAddedDelegate,value);}
		}
		protected void								TriggerRowsAdded				(
			MatrixRowCollection												aMatrixRows
			)
		{
			if (_SortedRowsAddedDelegate!=null)
			{
				_SortedRowsAddedDelegate(aMatrixRows);
			}
		}
		public event MatrixRowsAddedDelegate RowsAdded
		{
			add{_SortedRowsAddedDelegate	=(MatrixRowsAddedDelegate)Delegator.Add(_SortedRowsAddedDelegate,value);}
			remove{_SortedRowsAddedDelegate	=(MatrixRowsAddedDelegate)Delegator.Remove(_SortedRowsAddedDelegate,value);}
		}
		protected void								TriggerRowInserted				(
			int																aRowIndex,
			MatrixRow														aMatrixRow
			)
		{
			if (_RowInsertedDelegate!=null)
			{
				_RowInsertedDelegate(aRowIndex,aMatrixRow);
			}
		}
		public event MatrixRowInsertedDelegate RowInserted
		{
			add{_RowInsertedDelegate		=(MatrixRowInsertedDelegate)Delegator.Add(_RowInsertedDelegate,value);}
			remove{_RowInsertedDelegate		=(MatrixRowInsertedDelegate)Delegator.Remove(_RowInsertedDelegate,value);}
		}
		protected void								TriggerRowsInserted				(
			int																aRowIndex,
			MatrixRowCollection												aMatrixRows
			)
		{
			if (_SortedRowsInsertedDelegate!=null)
			{
				_SortedRowsInsertedDelegate(aRowIndex,aMatrixRows);
			}
		}
		public event MatrixRowsInsertedDelegate RowsInserted
		{
			add{_SortedRowsInsertedDelegate	=(MatrixRowsInsertedDelegate)Delegator.Add(_SortedRowsInsertedDelegate,value);}
			remove{_SortedRowsInsertedDelegate	=(MatrixRowsInsertedDelegate)Delegator.Remove(_SortedRowsInsertedDelegate,value);}
		}
		protected void								TriggerRowRemoved				(
			MatrixRow														aMatrixRow
			)
		{
			if (_RowRemovedDelegate!=null)
			{
				_RowRemovedDelegate(aMatrixRow);
			}
		}
		public event MatrixRowRemovedDelegate RowRemoved
		{
			add{_RowRemovedDelegate	=(MatrixRowRemovedDelegate)Delegator.Add(_RowRemovedDelegate,value);}
			remove{_RowRemovedDelegate	=(MatrixRowRemovedDelegate)Delegator.Remove(_RowRemovedDelegate,value);}
		}
		protected void								TriggerRowsRemoved				(
			MatrixRowCollection												aMatrixRows
			)
		{
			if (_SortedRowsRemovedDelegate!=null)
			{
				_SortedRowsRemovedDelegate(aMatrixRows);
			}
		}
		public event MatrixRowsRemovedDelegate RowsRemoved
		{
			add{_SortedRowsRemovedDelegate	=(MatrixRowsRemovedDelegate)Delegator.Add(_SortedRowsRemovedDelegate,value);}
			remove{_SortedRowsRemovedDelegate	=(MatrixRowsRemovedDelegate)Delegator.Remove(_SortedRowsRemovedDelegate,value);}
		}
		protected void								TriggerValueChanged				(
			MatrixCell														aMatrixCell
			)
		{
			if (_ValueChangedDelegate!=null)
			{
				_ValueChangedDelegate(aMatrixCell);
			}
		}
		public event MatrixValueChangedDelegate ValueChanged
		{
			add{_ValueChangedDelegate		=(MatrixValueChangedDelegate)Delegator.Add(_ValueChangedDelegate,value);}
			remove{_ValueChangedDelegate	=(MatrixValueChangedDelegate)Delegator.Remove(_ValueChangedDelegate,value);}
		}
		protected void								TriggerValuesChanged			(
			MatrixCellCollection											aMatrixCells
			)
		{
			if (_ValuesChangedDelegate!=null)
			{
				_ValuesChangedDelegate(aMatrixCells);
			}
		}
		public event MatrixValuesChangedDelegate ValuesChanged
		{
			add{_ValuesChangedDelegate		=(MatrixValuesChangedDelegate)Delegator.Add(_ValuesChangedDelegate,value);}
			remove{_ValuesChangedDelegate	=(MatrixValuesChangedDelegate)Delegator.Remove(_ValuesChangedDelegate,value);}
		}

		#region IGetColumnIndex
		int						IGetColumnIndex	.GetColumnIndex		(
			MatrixColumn														aMatrixColumn
			)
		{
			// Position of the column in _Columns.
			return _Columns.IndexOf(aMatrixColumn);
		}
		#endregion IGetColumnIndex

		#region IGetNaturalOrderRowIndex
		int						IGetNaturalOrderRowIndex.GetRowIndex	(
			MatrixRow															aMatrixRow
			)
		{
			// Natural-order index: position in _Rows, which sorting never changes.
			return _Rows.IndexOf(aMatrixRow);
		}
		#endregion IGetNaturalOrderRowIndex

		#region IGetColumnLeft
		int						IGetColumnLeft	.GetColumnLeft		(
			MatrixColumn														aMatrixColumn
			)
		{
			// Sums the widths of all columns to the left, adding a splitter's width only when it
			// differs from the previous column's splitter, so columns sharing a splitter count it
			// once. Widths 100 and 50 with splitters of width 4 give Left 158 if the splitters
			// differ, 154 if they are shared.
			int index						=_Columns.IndexOf(aMatrixColumn);
			int left						=0;
			ColumnSplitter lastSplitter		=null;
			for (int i=0;i<index;i++)
			{
				MatrixColumn column			=_Columns[i];
				int effectiveWidth;
				if (_ColumnSplitterModel!=null)
				{
					ColumnSplitter splitter	=_ColumnSplitterModel.Splitters[column];
					if (splitter!=lastSplitter)
					{
						effectiveWidth		=splitter.EffectiveWidth;
					}
					else
					{
						effectiveWidth		=0;
					}
					lastSplitter			=splitter;
				}
				else
				{
					effectiveWidth			=0;
				}
				left						+=column.Width+effectiveWidth;
			}
			return left;
		}
		#endregion IGetColumnLeft

		#region IGetColumnCount
		int						IGetColumnCount	.GetColumnCount		(
			)
		{
			return _Columns.Count;
		}
		#endregion IGetColumnCount

		#region IGetRowIndex
		int						IGetRowIndex	.GetRowIndex		(
			MatrixRow															aMatrixRow
			)
		{
			// Display index: position in _SortedRows, which changes with every sort.
			return _SortedRows.IndexOf(aMatrixRow);
		}
		#endregion IGetRowIndex

		#region IGetRowHeight
		int						IGetRowHeight	.RowHeight			{get{return _RowHeight;}}
		#endregion IGetRowHeight

		#region IGetRowWidth
		/// <summary>
		/// Reading the width may recompute the cached Size.
		/// </summary>
		int						IGetRowWidth	.RowWidth			{get{return Size.Width;}}
		#endregion IGetRowWidth

		#region IGetShowHotRow
		/// <summary>
		/// True when no outer provider is set, otherwise the provider's answer.
		/// </summary>
		bool					IGetShowHotRow	.ShowHotRow			{get{return _IGetShowHotRow==null || _IGetShowHotRow.ShowHotRow;}}
		#endregion IGetShowHotRow
	}
}
