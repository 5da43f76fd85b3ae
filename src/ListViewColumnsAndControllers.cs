/*
 * Describes list view columns, the controller that builds and wires a list view's visual parts,
 * per-column comparing and formatting adapters, and a keyboard-focus controller. Each
 * ListViewColumn owns one comparer and one formatter, and binding either of them to the column
 * makes it create a helper from a registry keyed on the column's data type. ListViewController
 * listens to the list view's model events. When a model is set, it turns the model's columns into
 * matrix columns and initializes the header, matrix, scroll box and selection model. After that,
 * it keeps the scroll box's virtual size and the header's width and offset in step with matrix and
 * scroll changes. ListViewFocusController joins or leaves the focus ring as the list view is
 * enabled or shown, focuses rows, and swaps the ring's arrow-key navigator for a list view
 * navigator while it is active.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	//=====================================================================
	public class ListViewColumn
	{
		/// <summary>
		/// Identifies the column; ListViewColumnCollection.IndexOf matches on it with exact,
		/// case-sensitive string equality.
		/// </summary>
		private string _Name;
		/// <summary>
		/// Chooses which DataComparer and DataFormatter the registries create whenever the comparer
		/// or formatter is bound to this column.
		/// </summary>
		private Type _DataType;
		private int _Width;
		/// <summary>
		/// Defaults to left and vertically centred in the constructors that take no alignment;
		/// otherwise it is whatever the caller passed.
		/// </summary>
		private StandardTextAlignment _TextAlignment;

		/// <summary>
		/// Passed unchanged to the formatter on every FormatData call; it stays null in the
		/// constructors without a format argument.
		/// </summary>
		private string _Format;

		/// <summary>
		/// Both are replaced only through the Comparer and Formatter properties, which unbind the
		/// old instance and bind the new one to this column.
		/// </summary>
		private ListViewDataComparer _Comparer;
		private ListViewDataFormatter _Formatter;
        
        /// <summary>
        /// Backing multicast delegates for ComparerChanged and FormatChanged, combined and split
        /// through Delegator.
        /// </summary>
        private ListViewColumnComparerChangedDelegate _ColumnComparerChangedDelegate;
        private ListViewColumnFormatChangedDelegate _ColumnFormatChangedDelegate;

    //---------------------------------------------------------------------
		public ListViewColumn(string aName, Type aDataType, int aWidth)
		{
			// _DataType must be assigned before Column is set on the comparer and formatter,
			// because those setters read DataType to pick their registry helpers.
			_Name = aName;
			_DataType = aDataType;
			_Width = aWidth;
			// Default alignment: horizontally left, vertically centred.
			_TextAlignment = new StandardTextAlignment();
			_TextAlignment.Horizontal.Left = true;
			_TextAlignment.Vertical.Center = true;
			_Comparer = new ListViewDataComparer();
			_Comparer.Column = this;
			_Formatter = new ListViewDataFormatter();
			_Formatter.Column = this;
		}

    //---------------------------------------------------------------------
		public ListViewColumn(string aName, Type aDataType, int aWidth, string aFormat)
		{
			_Name = aName;
			_DataType = aDataType;
			_Width = aWidth;
			// Only this overload and the five-argument one set a format string.
			_Format = aFormat;
			_TextAlignment = new StandardTextAlignment();
			_TextAlignment.Horizontal.Left = true;
			_TextAlignment.Vertical.Center = true;
			_Comparer = new ListViewDataComparer();
			_Comparer.Column = this;
			_Formatter = new ListViewDataFormatter();
			_Formatter.Column = this;
		}

    //---------------------------------------------------------------------
		public ListViewColumn(string aName, Type aDataType, int aWidth, StandardTextAlignment aTextAlignment)
		{
			_Name = aName;
			_DataType = aDataType;
			_Width = aWidth;
			// The caller's alignment is used as given; no default horizontal or vertical setting
			// is applied on top of it.
			_TextAlignment = aTextAlignment;
			_Comparer = new ListViewDataComparer();
			_Comparer.Column = this;
			_Formatter = new ListViewDataFormatter();
			_Formatter.Column = this;
		}

    //---------------------------------------------------------------------
		public ListViewColumn(string aName, Type aDataType, int aWidth, StandardTextAlignment aTextAlignment, string aFormat)
		{
			_Name = aName;
			_DataType = aDataType;
			_Width = aWidth;
			_TextAlignment = aTextAlignment;
			_Format = aFormat;
			_Comparer = new ListViewDataComparer();
			_Comparer.Column = this;
			_Formatter = new ListViewDataFormatter();
			_Formatter.Column = this;
		}

    //---------------------------------------------------------------------
        public string FormatData(Object aData)
        {
            // Supplies the column's own format string, so callers pass only the value to format.
            return _Formatter.Format(aData, _Format);
        }

    //---------------------------------------------------------------------
        public int CompareData(Object aData1, Object aData2)
        {
            // The sign convention of the result is that of the DataComparer the registry created
            // for this column's data type.
            return _Comparer.Compare(aData1, aData2);
        }

    //---------------------------------------------------------------------
        public ListViewDataComparer Comparer
        {
            get
            {
                return _Comparer;
            }
            set
            {
                // Carries the model from the old comparer to the new one. For example, if the old
                // comparer had Model M, the new comparer gets M. If the old comparer had no model,
                // the new one keeps whatever Model it already held.
                ListViewModel lListViewModel = null;
                if (_Comparer != null)
                {
                    lListViewModel = _Comparer.Model;
                    // Clearing Column on the old comparer also drops its DataComparer, so it stops
                    // comparing on this column's behalf.
                    _Comparer.Column = null;
                }
                _Comparer = value;
                if (_Comparer != null)
                {
                    // Binding the new comparer makes it create a fresh DataComparer for this
                    // column's DataType.
                    _Comparer.Column = this;
                    if (lListViewModel != null)
                    {
                        _Comparer.Model = lListViewModel;
                    }
                }
                // Raised on every assignment, including null or the same instance.
                TriggerComparerChanged();
            }
        }

    //---------------------------------------------------------------------
    public string Name
    {
      get
      {
        return _Name;
      }
    }

    //---------------------------------------------------------------------
    public Type DataType
    {
      get
      {
        return _DataType;
      }
    }

    //---------------------------------------------------------------------
    public string Format
    {
      get
      {
        return _Format;
      }
      set
      {
        // FormatChanged fires on every assignment, even when the new string equals the old one.
        _Format = value;
				TriggerFormatChanged();
			}
    }
    
    //---------------------------------------------------------------------
    public ListViewDataFormatter Formatter
    {
      get
      {
        return _Formatter;
      }
      set
      {
        // Unlike the Comparer setter, no Model is carried over from the old formatter; the new
        // formatter keeps its own.
        if (_Formatter != null)
        {
          _Formatter.Column = null;
        }
        _Formatter = value;
        if (_Formatter != null)
        {
          _Formatter.Column = this;
        }
      	// The same FormatChanged event covers both a new format string and a new formatter, so
      	// listeners cannot tell which changed.
      	TriggerFormatChanged();
      }
    }

    //---------------------------------------------------------------------
    public int Width
    {
      // There is no setter; ListViewController.CreateMatrixColumns reads this value once when it
      // builds the matrix columns.
      get
      {
        return _Width;
      }
    }

    //---------------------------------------------------------------------
    public StandardTextAlignment TextAlignment
    {
      get
      {
        return _TextAlignment;
      }
    }

    //---------------------------------------------------------------------
        protected void TriggerComparerChanged()
        {
            // Does nothing when no handler is attached; each handler receives this column.
            if (_ColumnComparerChangedDelegate != null)
            {
                _ColumnComparerChangedDelegate(this);
            }
        }

        public event ListViewColumnComparerChangedDelegate ComparerChanged
        {
            add
            {
                // The accessors store whatever combined delegate Delegator returns, so
                // subscription order is decided there.
                _ColumnComparerChangedDelegate = (ListViewColumnComparerChangedDelegate)Delegator.Add(_ColumnComparerChangedDelegate, value);
            }
            remove
            {
                _ColumnComparerChangedDelegate = (ListViewColumnComparerChangedDelegate)Delegator.Remove(_ColumnComparerChangedDelegate, value);
            }
        }

    //---------------------------------------------------------------------
        protected void TriggerFormatChanged()
        {
            if (_ColumnFormatChangedDelegate != null)
            {
                _ColumnFormatChangedDelegate(this);
            }
        }

        public event ListViewColumnFormatChangedDelegate FormatChanged
        {
            add
            {
                _ColumnFormatChangedDelegate = (ListViewColumnFormatChangedDelegate)Delegator.Add(_ColumnFormatChangedDelegate, value);
            }
            remove
            {
                _ColumnFormatChangedDelegate = (ListViewColumnFormatChangedDelegate)Delegator.Remove(_ColumnFormatChangedDelegate, value);
            }
        }
    }

	//=====================================================================
	public class ListViewColumnCollection : CollectionBase
    {
		/// <summary>
		/// Single backing delegates for the Added and Removed events.
		/// </summary>
		private ListViewColumnAddedDelegate _AddedDelegate;
		private ListViewColumnRemovedDelegate _RemovedDelegate;

    //---------------------------------------------------------------------
        public void Add(ListViewColumn aListViewColumn)
        {
            // Contains compares with Equals. ListViewColumn does not override Equals, so only the
            // same instance counts as a duplicate. Two distinct columns with the same name are
            // both accepted.
            if (InnerList.Contains(aListViewColumn) == true)
            {
                // The message joins the collection's full type name with the column's type name,
                // giving for example "quavono.ListViewColumnCollection.Add(): ListViewColumn is
                // already in the collection".
                throw new Exception(GetType().FullName + 
                    string.Format(".Add(): {0} is already in the collection", aListViewColumn.GetType().Name));
            }
            InnerList.Add(aListViewColumn);
            // Added fires only after the column is in the list, so handlers already see it through
            // Count and the indexers.
            TriggerAdded(aListViewColumn);
        }

    //---------------------------------------------------------------------
        public void Remove(ListViewColumn aListViewColumn)
        {
            // Removing a column that is not present throws rather than being ignored. RemoveAt and
            // Clear inherited from CollectionBase change the list without raising Removed.
            if (InnerList.Contains(aListViewColumn) == false)
            {
                throw new Exception(GetType().FullName + 
                    string.Format(".Remove(): {0} not in the collection", aListViewColumn.GetType().Name));
            }
            InnerList.Remove(aListViewColumn);
            TriggerRemoved(aListViewColumn);
        }

    //---------------------------------------------------------------------
        public int IndexOf(string aColumnName)
        {
            // Linear scan that stops at the first match. For columns "Name", "Size", "Name", a
            // search for "Name" gives 0 and a search for "Date" gives -1.
            int lResultIndex = -1;
            int lIndex = 0;
            while ((lResultIndex == -1) && (lIndex < Count))
            {
                ListViewColumn lListViewColumn = this[lIndex];
                if (lListViewColumn.Name == aColumnName)
                {
                    lResultIndex = lIndex;
                }
                else
                {
                    lIndex++;
                }
            }
            return lResultIndex;
        }

    //---------------------------------------------------------------------
        public ListViewColumn Find(string aColumnName)
        {
            // Returns null on a miss instead of throwing, so callers must check the result.
            int lIndex = IndexOf(aColumnName);
            if (lIndex != -1)
            {
                return this[lIndex];
            }
            return null;
        }

    //---------------------------------------------------------------------
		public ListViewColumn this[int aIndex]
		{
			get
			{
				// Out-of-range indexes throw from the inner ArrayList.
				return (ListViewColumn)InnerList[aIndex];
			}
		}

    //---------------------------------------------------------------------
		public ListViewColumn this[string aColumnName]
		{
			get
			{
				// Unlike the integer indexer, an unknown name yields null rather than an
				// exception.
				return Find(aColumnName);
			}
		}

        //=====================================================================
        public void TriggerAdded(ListViewColumn aListViewColumn)
        {
            // Public, so outside code can raise Added without any change to the list. Nothing
            // happens when no handler is attached.
            if (_AddedDelegate != null)
            {
                _AddedDelegate(aListViewColumn);
            }
        }

        public event ListViewColumnAddedDelegate Added
        {
            add
            {
                _AddedDelegate = (ListViewColumnAddedDelegate)Delegator.Add(_AddedDelegate, value);
            }
            remove
            {
                _AddedDelegate = (ListViewColumnAddedDelegate)Delegator.Remove(_AddedDelegate, value);
            }
        }

        //=====================================================================
        public void TriggerRemoved(ListViewColumn aListViewColumn)
        {
            // Public like TriggerAdded; each handler receives the removed column.
            if (_RemovedDelegate != null)
            {
                _RemovedDelegate(aListViewColumn);
            }
        }

        public event ListViewColumnRemovedDelegate Removed
        {
            add
            {
                _RemovedDelegate = (ListViewColumnRemovedDelegate)Delegator.Add(_RemovedDelegate, value);
            }
            remove
            {
                _RemovedDelegate = (ListViewColumnRemovedDelegate)Delegator.Remove(_RemovedDelegate, value);
            }
        }
	}

    //=====================================================================
    public class ListViewController : IGetShowHotRow, IGetShowIcons
    {
		/// <summary>
		/// The list view this controller populates; its Model, Bounds and Keyboard drive every
		/// initialization step below.
		/// </summary>
		private ListView _ListView;
		private Matrix _Matrix;
		private ScrollBox _ScrollBox;
		/// <summary>
		/// Holds the column header. The container's width follows the list view (see Arrange),
		/// while the header inside it is shifted left by the horizontal scroll offset.
		/// </summary>
		private Container _ColumnHeaderContainer;
		private ColumnHeader _ColumnHeader;

    /// <summary>
    /// Created once and reused across models: it is reset when a model is replaced and
    /// reinitialized after Initialize and after Populated.
    /// </summary>
    private MatrixSelectionModel _MatrixSelectionModel;
		
		/// <summary>
		/// Read back by the header and the matrix through IGetShowIcons and IGetShowHotRow;
		/// ShowIcons starts false.
		/// </summary>
		private bool _ShowIcons;
		private bool _ShowHotRow;

    
    //---------------------------------------------------------------------
    public ListViewController(ListView aListView)
    {
      // Subscribes to the list view's events first, then builds the container, header, scroll box
      // and matrix. No model is read here; that waits for AfterSetModel.
      _ListView = aListView;
      
      // List view event handling.
      _ListView.BeforeSetModel    += new ListViewBeforeSetModelDelegate(ListViewBeforeSetModelHandler);
      _ListView.AfterSetModel     += new ListViewAfterSetModelDelegate(ListViewAfterSetModelHandler);
      _ListView.AfterFormChanged  += new ControlAfterFormChangedDelegate(ListViewAfterFormChangedHandler);
      
      // Container for column header.
      _ColumnHeaderContainer = new Container();
      // Stretches only in width; its height comes from the header in Arrange.
      _ColumnHeaderContainer.Parent = _ListView;
      _ColumnHeaderContainer.Stretcher.Width = true;
    
    	// Column header.
      _ColumnHeader = new ColumnHeader();
      _ColumnHeader.Parent = _ColumnHeaderContainer;
			// The header asks this controller whether to show icons.
			_ColumnHeader.IGetShowIcons = this;
			_ColumnHeader.ColumnWidthChangeComplete += new ColumnWidthChangeCompleteDelegate(ColumnHeaderColumnWidthChangeCompleteHandler);
      ((IColorizer)_ColumnHeader).Colorizer.AfterChanged += new ColorizerAfterColorsChangedDelegate(ColumnHeaderAfterColorsChangedHandler);
      
      // Copies the header's fill colour to the container now;
      // ColumnHeaderAfterColorsChangedHandler repeats this whenever the header's colours change.
      _ColumnHeaderContainer.Colors.Fill = _ColumnHeader.Colors.Fill;
      
      // Scroll box.
      _ScrollBox = new ScrollBox();
      _ScrollBox.Parent = _ListView;
      _ScrollBox.Stretcher.Width = true;
      _ScrollBox.Stretcher.Height = true;
      _ScrollBox.GrowVirtualSize = true;
      // The overlapper and the scroll refresher both get the list view, so scrolling repaints go
      // through it.
      _ScrollBox.Pan.Overlapper = new ListViewOverlapper(_ListView);
			_ScrollBox.ScrollRefresher = new ListViewScrollRefresher(_ListView, _ScrollBox);
      ((IVirtualSizeChangeRefresher)_ScrollBox).Refresher.Enabled = false;
      // These three horizontal scroll events keep the header's Left equal to the negative
      // horizontal scroll offset.
      _ScrollBox.HorizontalScrollBar.ScrollPositionChanged += new ScrollPositionChangedDelegate(ScrollBoxHorizontalScrollPositionChangedHandler);
			_ScrollBox.HorizontalScrollBar.ScrollCycle.Scroll += new ScrollCycleScrollDelegate(HorizontalScrollCycleScrollHandler);
			_ScrollBox.HorizontalScrollBar.ScrollCycle.Cancel += new ScrollCycleCancelDelegate(HorizontalScrollCycleCancelHandler);
      
      // Matrix.
      _Matrix = new Matrix();
			// The matrix asks this controller whether to highlight the hot row.
			_Matrix.IGetShowHotRow = this;
      _Matrix.CellCreated                 += new MatrixCellCreatedDelegate(MatrixCellCreatedHandler);
      // Every row, size, sort and value event below ends in a scroll box resize, a cell refresh or
      // a list view refresh.
      _Matrix.ColumnFormatChanged				  += new MatrixColumnFormatChangedDelegate(MatrixColumnFormatChangedHandler);
      _Matrix.ColumnWidthChanged          += new MatrixColumnWidthChangedDelegate(MatrixColumnWidthChangedHandler);
      _Matrix.SortChanged                 += new MatrixColumnSortChangedDelegate(MatrixColumnSortChangedHandler);
      _Matrix.RowHeightChanged            += new MatrixRowHeightChangedDelegate(MatrixRowHeightChangedHandler);
      _Matrix.BeforeRowsCleared           += new MatrixBeforeRowsClearedDelegate(MatrixBeforeRowsClearedHandler);
      _Matrix.RowsCleared                 += new MatrixRowsClearedDelegate(MatrixRowsClearedHandler);
      _Matrix.RowAdded                    += new MatrixRowAddedDelegate(MatrixRowAddedHandler);
      _Matrix.RowsAdded                   += new MatrixRowsAddedDelegate(MatrixRowsAddedHandler);
      _Matrix.RowInserted                 += new MatrixRowInsertedDelegate(MatrixRowInsertedHandler);
      _Matrix.RowsInserted                += new MatrixRowsInsertedDelegate(MatrixRowsInsertedHandler);
      _Matrix.RowRemoved                  += new MatrixRowRemovedDelegate(MatrixRowRemovedHandler);
      _Matrix.RowsRemoved                 += new MatrixRowsRemovedDelegate(MatrixRowsRemovedHandler);
      _Matrix.ValueChanged                += new MatrixValueChangedDelegate(MatrixValueChangedHandler);
      _Matrix.ValuesChanged               += new MatrixValuesChangedDelegate(MatrixValuesChangedHandler);
      
			// Hot row display is on by default, while icons stay off.
			_ShowHotRow = true;

      _MatrixSelectionModel = new MatrixSelectionModel();
    }

    //---------------------------------------------------------------------
    private void ListViewAfterFormChangedHandler(Control aControl, Form aNewForm, Form aOldForm)
    {
      // The selection model uses the keyboard of the form the list view is on; it gets none when
      // the list view leaves its form.
      if (aNewForm != null)
      {
        _MatrixSelectionModel.Keyboard = aNewForm.Keyboard;
      }
      else
      {
        _MatrixSelectionModel.Keyboard = null;
      }
    }

    //---------------------------------------------------------------------
    private void ListViewBeforeSetModelHandler()
    {
      // Only runs when an old model exists. It unsubscribes from that model's Populated event,
      // resets the selection, and then empties the matrix and the header.
      if (_ListView.Model != null)
      {
        _ListView.Model.Populated -= new ListViewModelPopulatedDelegate(ListViewModelPopulatedHandler);
        _MatrixSelectionModel.Reset();
        _Matrix.Clear();
        _ColumnHeader.Clear();
      }
    }

    //---------------------------------------------------------------------
    private void ListViewAfterSetModelHandler()
    {
      if (_ListView.Model != null)
      {
        // With a null new model nothing is rebuilt, so the parts stay as cleared by the
        // before-handler.
        _ListView.Model.Populated += new ListViewModelPopulatedDelegate(ListViewModelPopulatedHandler);
        Initialize(_ListView.Model);
      }
    }

    //---------------------------------------------------------------------
		private void MatrixCellCreatedHandler(MatrixCell aMatrixCell)
		{
			// Gives every newly created cell a reference to the list view.
			aMatrixCell.ListView = _ListView;
		}

    //---------------------------------------------------------------------
    private void MatrixColumnFormatChangedHandler(int aColumnIndex)
    {
			_ListView.Refresh();
    }

    //---------------------------------------------------------------------
    private void MatrixColumnWidthChangedHandler(MatrixColumn aMatrixColumn)
    {
      // The scroll refresher is disabled while VirtualSize changes, and finally re-enables it even
      // if the setter throws. One explicit scroll refresh follows after the header width is
      // updated.
      _ScrollBox.ScrollRefresher.Enabled = false;
      try
      {
        _ScrollBox.VirtualSize = _Matrix.Size;
      }
      finally
      {
        _ScrollBox.ScrollRefresher.Enabled = true;
      }
      UpdateHeaderWidth();
      _ScrollBox.ScrollRefresher.Refresh();
    }

    //---------------------------------------------------------------------
    private void MatrixColumnSortChangedHandler(int aColumnIndex, SortOrder aSortOrder)
    {
      // A sort change reorders rows, so it is handled as a data change.
      DataChange();
    }

    //---------------------------------------------------------------------
    private void MatrixRowHeightChangedHandler()
    {
      // Vertical scrolling moves in steps of one row height, and the scroll box is reinitialized
      // with the matrix's new size.
      _ScrollBox.VerticalScrollBar.ScrollingModel = new SteppedScrollingModel(_Matrix.RowHeight);
      _ScrollBox.Initialize(_Matrix.Size);
      _ListView.Refresh();
    }

    //---------------------------------------------------------------------
    private void MatrixRowAddedHandler(MatrixRow aMatrixRow)
    {
      // Every row add, insert and remove handler funnels into DataChange, which resizes, realigns
      // and repaints.
      DataChange();
    }

    //---------------------------------------------------------------------
    private void MatrixRowsAddedHandler(MatrixRowCollection aMatrixRows)
    {
      DataChange();
    }

    //---------------------------------------------------------------------
    private void MatrixRowInsertedHandler(int aRowIndex, MatrixRow aMatrixRow)
    {
      DataChange();
    }

    //---------------------------------------------------------------------
    private void MatrixRowsInsertedHandler(int aRowIndex, MatrixRowCollection aMatrixRows)
    {
      DataChange();
    }

    //---------------------------------------------------------------------
    private void MatrixRowRemovedHandler(MatrixRow aMatrixRow)
    {
      DataChange();
    }

    //---------------------------------------------------------------------
    private void MatrixRowsRemovedHandler(MatrixRowCollection aMatrixRows)
    {
      DataChange();
    }

    //---------------------------------------------------------------------
    private void MatrixBeforeRowsClearedHandler()
    {
      // Paired with MatrixRowsClearedHandler: the refresher stays off for the whole clear and is
      // switched back on when it ends.
      _ScrollBox.ScrollRefresher.Enabled = false;
    }

  //---------------------------------------------------------------------
    private void MatrixRowsClearedHandler()
    {
      _ScrollBox.ScrollRefresher.Enabled = true;
      // GrowVirtualSize is off for the DataChange after a clear, so the emptied matrix's size is
      // applied without it. The previous setting is restored in finally even if DataChange throws.
      bool lGrowVirtualSize = _ScrollBox.GrowVirtualSize;
      _ScrollBox.GrowVirtualSize = false;
      try
      {
        DataChange();
      }
      finally
      {
        _ScrollBox.GrowVirtualSize = lGrowVirtualSize;
      }
    }

    //---------------------------------------------------------------------
    private void MatrixValueChangedHandler(MatrixCell aMatrixCell)
    {
      // A single value change repaints only its cell.
      aMatrixCell.Refresh();
    }

  //---------------------------------------------------------------------
    private void MatrixValuesChangedHandler(MatrixCellCollection aMatrixCells)
    {
			// Cell refreshes for a batch are grouped inside the paint deck's cache mode, which is
			// ended in finally. When the list view has no PaintDeck, no cell is refreshed here.
			if (_ListView.PaintDeck != null)
			{
				_ListView.PaintDeck.StartCacheMode();
				try
				{
					foreach (MatrixCell lMatrixCell in aMatrixCells)
					{
						lMatrixCell.Refresh();
					}
				}
				finally
				{
					_ListView.PaintDeck.EndCacheMode();
				}
			}
    }

    //---------------------------------------------------------------------
    private void ColumnHeaderAfterColorsChangedHandler()
    {
      // Keeps the container's fill the same as the header's after any header colour change.
      _ColumnHeaderContainer.Colors.Fill = _ColumnHeader.Colors.Fill;
    }

    //---------------------------------------------------------------------
    private void ColumnHeaderColumnWidthChangeCompleteHandler(MatrixColumn aMatrixColumn)
    {
      // The last-visible flag is recomputed first, so the header and matrix width updates below
      // already see it.
      SetIsLastVisible(aMatrixColumn);
      _ScrollBox.ScrollRefresher.Enabled = false;
      try
      {
        _ScrollBox.VirtualSize = _Matrix.Size;
      }
      finally
      {
        _ScrollBox.ScrollRefresher.Enabled = true;
      }
      UpdateHeaderWidth();
      _ListView.Refresh();
    }

    //---------------------------------------------------------------------
    private void ScrollBoxHorizontalScrollPositionChangedHandler()
    {
      // Example: scrolled 120 pixels right, the header's Left becomes -120. The container is not
      // repainted while a column splitter drag is in progress.
      _ColumnHeader.Bounds.Left = -_ScrollBox.VirtualScrollPosition.X;
      if (_ColumnHeader.ColumnSplitterModel.Splitting == false)
      {
        _ColumnHeaderContainer.Refresh();
      }
    }

  //---------------------------------------------------------------------
    private void HorizontalScrollCycleScrollHandler(int aDelta, int aIncrementalDelta)
    {
      // During a scroll cycle the container is always repainted, whatever the splitter state.
      _ColumnHeader.Bounds.Left = -_ScrollBox.VirtualScrollPosition.X;
      _ColumnHeaderContainer.Refresh();
    }

    //---------------------------------------------------------------------
    private void HorizontalScrollCycleCancelHandler()
    {
      // On cancel, the header is moved back to match the scroll position and only the header is
      // repainted.
      _ColumnHeader.Bounds.Left = -_ScrollBox.VirtualScrollPosition.X;
      _ColumnHeader.Refresh();
    }

    //---------------------------------------------------------------------
    private void ListViewModelPopulatedHandler()
    {
      // Passes the matrix's current columns back in, so they are not rebuilt from the model.
      // Unlike Initialize, it does not reset the scrolling model or the header width.
      _Matrix.Initialize(_ListView.Model, _ScrollBox.Pan, _Matrix.Columns, _ColumnHeader.ColumnSplitterModel);
      _ScrollBox.Initialize(_Matrix.Size);
      _MatrixSelectionModel.Initialize(_ListView.Model, _Matrix);
      _MatrixSelectionModel.Keyboard = _ListView.Keyboard;
      _ListView.Refresh();
    }

    //---------------------------------------------------------------------
    private void SetIsLastVisible(MatrixColumn aMatrixColumn)
    {
      // Scans from last to first and takes the first column with a positive width as the last
      // visible one, clearing every flag on the way. For widths 80, 0, 50, 0, index 2 is marked;
      // if every width is 0, none is marked.
      MatrixColumn lLastVisible = null;
      for (int lIndex = _Matrix.Columns.Count - 1; lIndex > -1; lIndex--)
      {
        MatrixColumn lCurrent = _Matrix.Columns[lIndex];
        if ((lCurrent.Width > 0) && (lLastVisible == null))
        {
          lLastVisible = lCurrent;
        }
        lCurrent.IsLastVisible = false;
      }

      if (lLastVisible != null)
      {
        lLastVisible.IsLastVisible = true;
      }
    }

    //---------------------------------------------------------------------
    private void DataChange()
    {
      // The same disable, resize, re-enable pattern as for width changes, followed by copying the
      // scroll box's virtual scroll position into the pan, so the content drawn matches the scroll
      // bars.
      _ScrollBox.ScrollRefresher.Enabled = false;
      try
      {
        _ScrollBox.VirtualSize = _Matrix.Size;
      }
      finally
      {
        _ScrollBox.ScrollRefresher.Enabled = true;
      }
      _ScrollBox.Pan.ScrollPosition = _ScrollBox.VirtualScrollPosition;
      UpdateHeaderWidth();
      _ListView.Refresh();
    }

    //---------------------------------------------------------------------
    private MatrixColumnCollection CreateMatrixColumns(ListViewModel aListViewModel)
    {
      // Copies only name, data type, width and alignment; the column's format, comparer and
      // formatter are not copied into the matrix column.
      MatrixColumnCollection lMatrixColumns = new MatrixColumnCollection();
      foreach (ListViewColumn lListViewColumn in aListViewModel.Columns)
      {
        MatrixColumn lMatrixColumn = new MatrixColumn(lListViewColumn.Name, lListViewColumn.DataType, lListViewColumn.Width);
        lMatrixColumn.TextAlignment = lListViewColumn.TextAlignment;
        lMatrixColumns.Add(lMatrixColumn);
      }
      return lMatrixColumns;
    }

    //---------------------------------------------------------------------
    private void Initialize(ListViewModel aModel)
    {
      MatrixColumnCollection lMatrixColumns = CreateMatrixColumns(aModel);
      // Unlike SetIsLastVisible, this marks the final column without checking its width.
      if (lMatrixColumns.Count > 0)
      {
        lMatrixColumns[lMatrixColumns.Count - 1].IsLastVisible = true;
      }
      // Order matters: the header and the matrix share the same column collection. RowHeight is
      // read only after the matrix is initialized, the scroll box is sized from the matrix, and
      // the header width needs both.
      _ColumnHeader.Initialize(lMatrixColumns);
      _Matrix.Initialize(aModel, _ScrollBox.Pan, lMatrixColumns, _ColumnHeader.ColumnSplitterModel);
      _ScrollBox.VerticalScrollBar.ScrollingModel = new SteppedScrollingModel(_Matrix.RowHeight);
      _ScrollBox.Initialize(_Matrix.Size);
      UpdateHeaderWidth();
      _MatrixSelectionModel.Initialize(aModel, _Matrix);
      _MatrixSelectionModel.Keyboard = _ListView.Keyboard;
      _ListView.Refresh();
    }

    //---------------------------------------------------------------------
    private void UpdateHeaderWidth()
    {
      // Example: list view width 400, matrix width 650, horizontal scroll 100 gives a header width
      // of 650 + 100 = 750, enough to cover the view after the header is shifted left by 100.
      int lWidth = Math.Max(_ListView.Bounds.Width, _Matrix.Size.Width);
      lWidth += _ScrollBox.VirtualScrollPosition.X;
      _ColumnHeader.Bounds.Width = lWidth;
      _ColumnHeader.Refresh();
    }

    //---------------------------------------------------------------------
    public void Arrange(bool aShowBorder)
    {
      // The border takes 1 pixel on each side when shown. Example: a 300 by 200 list view with a
      // 20-pixel header gives a container at (1,1), 298 wide and 20 high, and a scroll box 298
      // wide and 200 - 20 - 2 = 178 high.
      int lBorderWidth = 0;
      if (aShowBorder == true)
      {
        lBorderWidth = 1;
      }
      _ColumnHeaderContainer.Bounds.Top = lBorderWidth;
      _ColumnHeaderContainer.Bounds.Left = lBorderWidth;
      _ColumnHeaderContainer.Bounds.Width = _ListView.Bounds.Width - (2 * lBorderWidth);
      // The container's height must be set before the scroll box reads its Bottom and Height
      // below.
      _ColumnHeaderContainer.Bounds.Height = _ColumnHeader.Bounds.Height;

      _ScrollBox.Bounds.Top = _ColumnHeaderContainer.Bounds.Bottom;
      _ScrollBox.Bounds.Left = lBorderWidth;
      _ScrollBox.Bounds.Width = _ListView.Bounds.Width - (2 * lBorderWidth);
      _ScrollBox.Bounds.Height = _ListView.Bounds.Height - _ColumnHeaderContainer.Bounds.Height - (2 * lBorderWidth);
    }

    //---------------------------------------------------------------------
    public ColumnHeader ColumnHeader
    {
      get
      {
        return _ColumnHeader;
      }
    }

    //---------------------------------------------------------------------
    public Matrix Matrix
    {
      get
      {
        return _Matrix;
      }
    }

    //---------------------------------------------------------------------
    public ScrollBox ScrollBox
    {
      get
      {
        return _ScrollBox;
      }
    }

    //---------------------------------------------------------------------
		public bool ShowHotRow
		{
			get
			{
				return _ShowHotRow;
			}
			set
			{
				// Only stores the flag; no repaint is triggered here.
				_ShowHotRow = value;
			}
		}

    //---------------------------------------------------------------------
		public bool ShowIcons
		{
			get
			{
				return _ShowIcons;
			}
			set
			{
				// Only stores the flag; the header reads it through IGetShowIcons.
				_ShowIcons = value;
			}
		}

    //---------------------------------------------------------------------
    public MatrixSelectionModel SelectionModel
    {
      get
      {
        return _MatrixSelectionModel;
      }
    }

    //---------------------------------------------------------------------
		bool IGetShowHotRow.ShowHotRow
		{
			get
			{
				return _ShowHotRow;
			}
		}

    //---------------------------------------------------------------------
		bool IGetShowIcons.ShowIcons
		{
			get
			{
				return _ShowIcons;
			}
		}
  }

  //=====================================================================
  public class ListViewDataComparer
  {
    /// <summary>
    /// _Comparer is recreated whenever Column is set and is null while no column is bound.
    /// </summary>
    private DataComparer _Comparer;
    private ListViewModel _Model;
    private ListViewColumn _Column;
    
    //---------------------------------------------------------------------
    public ListViewDataComparer()
    {
    }

    //---------------------------------------------------------------------
    public virtual int Compare(Object aObject1, Object aObject2)
    {
      // Virtual, so a subclass can replace the type-based comparison; the base version forwards to
      // the registry's DataComparer.
      return _Comparer.Compare(aObject1, aObject2);
    }

    //---------------------------------------------------------------------
    public ListViewModel Model
    {
      get
      {
        return _Model;
      }
      set
      {
        // The setter stores the value without any other effect; ListViewColumn.Comparer copies it
        // from the old comparer to the new one.
        _Model = value;
      }
    }

    //---------------------------------------------------------------------
    public ListViewColumn Column
    {
      get
      {
        return _Column;
      }
      set
      {
        // The helper is cleared first. Assigning null leaves no DataComparer, and assigning a
        // column again, even the same one, creates a fresh one from the column's DataType.
        _Comparer = null;
        _Column = value;
        if (_Column != null)
        {
          _Comparer = DataComparerRegistry.CreateDataComparer(_Column.DataType);
        }
      }
    }
  }

  //=====================================================================
  public class ListViewDataFormatter
  {
    private DataFormatter _Formatter;
    private ListViewModel _Model;
    private ListViewColumn _Column;
    
    //---------------------------------------------------------------------
    public ListViewDataFormatter()
    {
    }

    //---------------------------------------------------------------------
    public virtual string Format(Object aData, string aFormat)
    {
      // Virtual like Compare; the base version forwards to the registry's DataFormatter with the
      // format string the column supplies.
      return _Formatter.Format(aData, aFormat);
    }

    //---------------------------------------------------------------------
    public ListViewModel Model
    {
      get
      {
        return _Model;
      }
      set
      {
        _Model = value;
      }
    }

    //---------------------------------------------------------------------
    public ListViewColumn Column
    {
      get
      {
        return _Column;
      }
      set
      {
        // Same rebinding rule as the comparer: cleared first, then recreated from the column's
        // DataType when a column is given.
        _Formatter = null;
        _Column = value;
        if (_Column != null)
        {
          _Formatter = DataFormatterRegistry.CreateDataFormatter(_Column.DataType);
        }
      }
    }
  }

  //=====================================================================
  public class ListViewFocusController : FocusController
  {
    private ListView _ListView;
    /// <summary>
    /// Created in Activate and released in Deactivate, so it exists only while this controller is
    /// active.
    /// </summary>
    private ListViewNavigator _ListViewNavigator;
    
    //---------------------------------------------------------------------
    public ListViewFocusController(ListView aListView) : base(aListView)
    {
      _ListView = aListView;
    }
    
    //---------------------------------------------------------------------
    private void FocusRow(MatrixRow aMatrixRow)
    {
      // A null row is ignored. Otherwise the row is marked focused, the pan is repainted, and the
      // list view scrolls only if the row is not fully visible.
      if (aMatrixRow != null)
      {
        aMatrixRow.Focused = true;
        _ListView.Controller.ScrollBox.Pan.Refresh();
        if (aMatrixRow.FullyVisible == false)
        {
          _ListView.ScrollUntilRowVisible(aMatrixRow.Data);
        }
      }
    }

    //---------------------------------------------------------------------
    private void SelectFirstRow()
    {
      // If nothing is selected, the first row's data becomes the selection. If something is
      // selected, the current main row is focused and brought into view instead.
      if (_ListView.Controller.Matrix.Rows != null)
      {
        if (_ListView.Controller.Matrix.Rows.Count > 0)
        {
          if (_ListView.SelectionModel.SelectedData == null)
          {
            _ListView.SelectionModel.SelectedData = _ListView.Controller.Matrix.Rows[0].Data;
          }
          else
          {
            FocusRow(_ListView.Controller.SelectionModel.MainRow);
          }
        }
      }
    }

    //---------------------------------------------------------------------
    private void ListViewEnabledChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
    {
      // Disabling removes this controller from the focus ring; enabling adds it back only if the
      // list view is also visible.
      if (aNewValue != aOldValue)
      {
        if (_ListView.Enabled == false)
        {
          FocusRing.Remove(this);
        }
        else
        {
          if ((_ListView.Visible == true) && (_ListView.Enabled == true))
          {
            FocusRing.Add(this);
          }
        }
      }
    }

    //---------------------------------------------------------------------
    private void ListViewVisibleChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
    {
      // Mirrors the enabled handler: hiding removes this controller from the ring, and showing
      // adds it only if the list view is also enabled.
      if (aNewValue != aOldValue)
      {
        if (_ListView.Visible == false)
        {
          FocusRing.Remove(this);
        }
        else
        {
          if ((_ListView.Visible == true) && (_ListView.Enabled == true))
          {
            FocusRing.Add(this);
          }
        }
      }
    }
    
    //---------------------------------------------------------------------
    private void SelectionModelMainRowChangedHandler(MatrixRow aNewMatrixRow, MatrixRow aOldMatrixRow)
    {
      // Row focus flags move only while this controller has focus, but the new main row is
      // scrolled into view either way.
      if (Focused == true)
      {
        if (aOldMatrixRow != null)
        {
          aOldMatrixRow.Focused = false;
        }
        if (aNewMatrixRow != null)
        {
          aNewMatrixRow.Focused = true;
        }
      }
      if ((aNewMatrixRow != null) && (aNewMatrixRow.FullyVisible == false))
      {
        _ListView.ScrollUntilRowVisible(aNewMatrixRow.Data);
      }
    }
    
    //---------------------------------------------------------------------
    private void ListViewAfterSetModelHandler()
    {
      // When a new model arrives while focused, the first row is selected so the focus has a row
      // to show.
      if (Focused == true)
      {
        SelectFirstRow();
      }
    }
    
    //---------------------------------------------------------------------
    private void MatrixCellClickHandler(MatrixCell aMatrixCell)
    {
      // Clicking any cell makes this the ring's active controller.
      FocusRing.ActiveController = this;
    }
    
    //---------------------------------------------------------------------
    protected override void On()
    {
      // The row is selected or focused before the focuser is marked focused.
      SelectFirstRow();
      _ListView.Focuser.Focused = true;
    }

    //---------------------------------------------------------------------
    protected override void Off()
    {
      // Clears the main row's focus mark and repaints the pan; the selection itself is left
      // unchanged.
      if (_ListView.Controller.SelectionModel.MainRow != null)
      {
        _ListView.Controller.SelectionModel.MainRow.Focused = false;
        _ListView.Controller.ScrollBox.Pan.Refresh();
      }
      _ListView.Focuser.Focused = false;
    }
    
    //---------------------------------------------------------------------
    public override void Attach(Form aForm)
    {
      // Detach removes exactly these five handlers, so Attach and Detach must stay in step when a
      // subscription is added.
      _ListView.EnabledChanged += new ControlEnabledChangedDelegate(ListViewEnabledChangedHandler);
      _ListView.VisibleChanged += new ControlVisibleChangedDelegate(ListViewVisibleChangedHandler);
      _ListView.Controller.SelectionModel.MainRowChanged += new MatrixSelectionMainRowChangedDelegate(SelectionModelMainRowChangedHandler);
      _ListView.AfterSetModel  += new ListViewAfterSetModelDelegate(ListViewAfterSetModelHandler);
      _ListView.Controller.Matrix.MatrixCellClick += new MatrixCellClickDelegate(MatrixCellClickHandler);
    }

    //---------------------------------------------------------------------
    public override void Detach(Form aForm)
    {
      _ListView.EnabledChanged -= new ControlEnabledChangedDelegate(ListViewEnabledChangedHandler);
      _ListView.VisibleChanged -= new ControlVisibleChangedDelegate(ListViewVisibleChangedHandler);
      _ListView.Controller.SelectionModel.MainRowChanged -= new MatrixSelectionMainRowChangedDelegate(SelectionModelMainRowChangedHandler);
      _ListView.AfterSetModel  -= new ListViewAfterSetModelDelegate(ListViewAfterSetModelHandler);
      _ListView.Controller.Matrix.MatrixCellClick -= new MatrixCellClickDelegate(MatrixCellClickHandler);
    }
    
    //---------------------------------------------------------------------
    public override void Activate()
    {
      // While active, the ring's arrow-key navigator is off and a new ListViewNavigator on this
      // controller's Keyboard handles the keys.
      FocusRing.ArrowKeyNavigator.Enabled = false;
      _ListViewNavigator = new ListViewNavigator(_ListView, Keyboard);
      _ListViewNavigator.Enabled = true;
    }

    //---------------------------------------------------------------------
    public override void Deactivate()
    {
      // Assumes Activate ran first, since it switches off the navigator Activate created before
      // dropping it.
      FocusRing.ArrowKeyNavigator.Enabled = true;
      _ListViewNavigator.Enabled = false;
      _ListViewNavigator = null;
    }
  }
}
