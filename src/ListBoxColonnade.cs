/*
 * Keeps a ListBox's row controls in step with the ListBox's model, rebuilding them whenever the
 * model is replaced or its data changes. When the model is about to change, Clear detaches every
 * row and unhooks the old model; after the change, Initialize creates one row per data item, lays
 * the rows out and sizes the scroll box. Two collections hold the same row objects: _Rows in model
 * (natural) order and _SortedRows in display order, which sets each row's Top. Every model handler
 * updates both collections, recomputes _Size, re-sorts when the order is not Natural, raises its
 * own event and then Changed. An optional customizer, created anew for each model, can take part
 * in row creation, removal, width measuring and layout.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace quavono {

    /// <summary>
    /// Each row it creates gets this object as its source for sorted index, natural index, colors,
    /// font and text alignment, so the rows read these values back from the colonnade.
    /// </summary>
    public class ListBoxColonnade :
        IGetListBoxRowIndex,
        IGetListBoxRowNaturalOrderIndex,
        IGetListBoxRowColors,
        IGetListBoxRowFont,
        IGetListBoxRowTextAlignment
    {
        #region Attributes.

        private ListBox                 _ListBox;
        /// <summary>
        /// Created in CreateControls as a child of the list box; its Pan is the parent of every
        /// row.
        /// </summary>
        private ScrollBox               _ScrollBox;
        private Pan                     _Pan;
        /// <summary>
        /// Null while no model is set; Clear and Calibrate do nothing in that state, and RowHeight
        /// skips layout.
        /// </summary>
        private ListBoxModel            _Model;
        private Type                    _RowType;
        /// <summary>
        /// Set through Customizer; Initialize instantiates it with the arguments (this, model), so
        /// the type needs a constructor taking those two.
        /// </summary>
        private Type                    _ListBoxCustomizerType;
        /// <summary>
        /// Null when no customizer type was set before Initialize; every customizer hook in this
        /// class is guarded by a null check.
        /// </summary>
        private ListBoxCustomizer       _ListBoxCustomizer;
        /// <summary>
        /// Rows in model order, looked up both by data and by int index; holds the same row objects
        /// as _SortedRows.
        /// </summary>
        private ListBoxRowCollection    _Rows;
        private Font                    _Font;
        private ListBoxRowColors        _RowColors;
        /// <summary>
        /// Rows in display order; a row's Top is its index here times _RowHeight, and Rows exposes
        /// this collection.
        /// </summary>
        private ListBoxRowCollection    _SortedRows;
        /// <summary>
        /// Font height plus a margin above and below; Calibrate recomputes it from the font,
        /// replacing any value set through RowHeight.
        /// </summary>
        private int                     _RowHeight;
        private SortOrder               _SortOrder;
        /// <summary>
        /// Virtual content size: Width is the widest row including margins, Height is row count
        /// times _RowHeight; DataChange and Calibrate hand it to the scroll box.
        /// </summary>
        private Size                    _Size;
        private StandardTextAlignment   _TextAlignment;
        private ColonnadeSelectionModel _SelectionModel;

        #endregion

        #region Delegates.

        /// <summary>
        /// Backing fields for the custom event accessors below; each stays null until a handler is
        /// added, so every Trigger method checks for null before invoking.
        /// </summary>
        private ListBoxRowClickDelegate             _ListBoxRowClickDelegate;
        private ListBoxRowDoubleClickDelegate       _ListBoxRowDoubleClickDelegate;
        private ColonnadeChangedDelegate            _ChangedDelegate;
        private ColonnadeComparerChangedDelegate    _ComparerChangedDelegate;
        private ColonnadeFormatChangedDelegate      _FormatChangedDelegate;
        private ColonnadeBeforeRowsClearedDelegate  _BeforeRowsClearedDelegate;
        /// <summary>
        /// Backs the RowsCleared event.
        /// </summary>
        private ColonnadeRowsClearedDelegate        _SortedRowsClearedDelegate;
        private ColonnadeRowAddedDelegate           _RowAddedDelegate;
        /// <summary>
        /// Backs the RowsAdded event.
        /// </summary>
        private ColonnadeRowsAddedDelegate          _SortedRowsAddedDelegate;
        private ColonnadeRowInsertedDelegate        _RowInsertedDelegate;
        /// <summary>
        /// Backs the RowsInserted event.
        /// </summary>
        private ColonnadeRowsInsertedDelegate       _SortedRowsInsertedDelegate;
        private ColonnadeRowRemovedDelegate         _RowRemovedDelegate;
        /// <summary>
        /// Backs BeforeRowRemoved, sharing the delegate type of RowRemoved.
        /// </summary>
        private ColonnadeRowRemovedDelegate         _BeforeRowRemovedDelegate;
        /// <summary>
        /// Backs the RowsRemoved event.
        /// </summary>
        private ColonnadeRowsRemovedDelegate        _SortedRowsRemovedDelegate;
        /// <summary>
        /// Backs BeforeRowsRemoved, sharing the delegate type of RowsRemoved.
        /// </summary>
        private ColonnadeRowsRemovedDelegate        _BeforeRowsRemovedDelegate;
        private ColonnadeValueChangedDelegate       _ValueChangedDelegate;
        private ColonnadeValuesChangedDelegate      _ValuesChangedDelegate;

        #endregion

        /// <summary>
        /// Subscribes to the list box first, then sets defaults: rows of type ListBoxRow, text left
        /// and vertically centered, XP theme colors. No rows exist until the list box gets a model.
        /// </summary>
        public ListBoxColonnade(ListBox aListBox) : base() {
            _ListBox = aListBox;
            // AfterSetModel builds rows for the new model; BeforeSetModel tears down the old ones
            // while _Model still refers to it.
            _ListBox.AfterSetModel += new ListBoxAfterSetModelDelegate(ListBoxAfterSetModelHandler);
            _ListBox.BeforeSetModel += new ListBoxBeforeSetModelDelegate(ListBoxBeforeSetModelHandler);
            // Moving the list box to another form swaps the keyboard the selection model listens
            // to.
            _ListBox.AfterFormChanged += new ControlAfterFormChangedDelegate(ListBoxAfterFormChangedHandler);

            _SelectionModel = new ColonnadeSelectionModel();

            _SortedRows = new ListBoxRowCollection();
            _Rows       = new ListBoxRowCollection();

            _RowType  = typeof(ListBoxRow);
            _Font     = TackleBox.Fonts.Font;
            _Size     = Size.Empty;

            _TextAlignment                     = new StandardTextAlignment();
            _TextAlignment.Horizontal.Left     = true;
            _TextAlignment.Vertical.Center     = true;
            // Any later change to the alignment flags re-lays out the rows through Calibrate.
            _TextAlignment.Changed            += new TextAlignmentChangedDelegate(TextAlignmentChangedHandler);

            _RowColors          = new XPThemeListBoxRowColors();
            _RowColors.Changed += new ControlColorsChangedDelegate(RowColorsChangedHandler);
            // Must run after _Font is assigned, since the height is measured from it.
            CalculateRowHeight();
            CreateControls();
        }

        #region Private methods.

        /// <summary>
        /// Builds the scroll box that hosts the rows: sized to the list box and stretched with it,
        /// vertical scrolling only, with a list-box-specific overlapper and scroll refresher.
        /// </summary>
        private void CreateControls() {
            _ScrollBox                           = new ScrollBox();
            _ScrollBox.Parent                    = _ListBox;
            _ScrollBox.Bounds.Height             = _ListBox.Bounds.Height;
            _ScrollBox.Bounds.Width              = _ListBox.Bounds.Width;
            _ScrollBox.Stretcher.Width           = true;
            _ScrollBox.Stretcher.Height          = true;
            _ScrollBox.ScrollBars                = ScrollFlags.Vertical;
            _ScrollBox.Pan.Overlapper            = new ListBoxOverlapper(_ListBox);
            _ScrollBox.ScrollRefresher           = new ListBoxScrollRefresher(_ListBox, _ScrollBox);
            // Automatic refresh is off; redraws come from explicit Refresh calls in this class and
            // from RowColorsChangedHandler.
            _ScrollBox.AutoRefresh               = false;

            // Kept so CreateRow can parent rows to the pan and use its width as the initial row
            // width.
            _Pan = _ScrollBox.Pan;
            _Pan.Bounds.AfterSizeChanged        += new BoundsAfterSizeChangedDelegate(PanBoundsAfterSizeChangedHandler);
            ((IClicker)_Pan).Clicker.Enabled     = true;
            ((IClicker)_Pan).Clicker.Cycle.Click+= new ClickDelegate(PanClickHandler);
        }

        /// <summary>
        /// Shifts the already positioned text inward by one margin: rightwards for left alignment,
        /// leftwards for right alignment. With margin 2, left-aligned X 0 becomes 2; right-aligned
        /// X 10 becomes 8, but X 2 stays 2 because it is not greater than the margin. Centered text
        /// is not moved.
        /// </summary>
        private void AdjustForMargins(ListBoxRow aListBoxRow) {
            if (_TextAlignment.Horizontal.Left) {
                Point p = aListBoxRow.TextLocation;
                p.Offset(TackleBox.Sizes.ListBoxRowMargin, 0);
                aListBoxRow.TextLocation = p;
            }
            if (_TextAlignment.Horizontal.Right) {
                if (aListBoxRow.TextLocation.X > TackleBox.Sizes.ListBoxRowMargin) {
                    Point p = aListBoxRow.TextLocation;
                    p.Offset(-TackleBox.Sizes.ListBoxRowMargin, 0);
                    aListBoxRow.TextLocation = p;
                }
            }
        }

        /// <summary>
        /// Resizes the list box to fit its content: content width plus the border on both sides
        /// plus the vertical scroll bar when shown. For _Size.Width 120, border 1 and a 16-wide
        /// visible scroll bar the list box becomes 138 wide.
        /// </summary>
        private void ApplyAutoWidth() {
            int width = _Size.Width;

            width += _ListBox.ScrollBox.EffectiveBorderThickness * 2;
            if (_ListBox.ScrollBox.VerticalScrollBar.Visible) width += _ListBox.ScrollBox.VerticalScrollBar.Bounds.Width;
            _ListBox.Bounds.Width = width;
        }

        /// <summary>
        /// With a font height of 13 and a margin of 2 this gives 13 + 2 * 2 = 17.
        /// </summary>
        private void CalculateRowHeight() {
            _RowHeight = TextRuler.MeasureHeight(_Font) + TackleBox.Sizes.ListBoxRowMargin * 2;
        }

        /// <summary>
        /// The customizer may supply the width and set computed to true; otherwise the text is
        /// measured in the current font. Both margins are added either way, so a measured 80 with
        /// margin 2 gives 84.
        /// </summary>
        private int CalculateRowWidth(ListBoxRow aRow) {
            int width = 0;
            bool computed = false;

            if (_ListBoxCustomizer != null) width = _ListBoxCustomizer.CalculateRowWidth(aRow, ref computed);
            if (!computed) width = TextRuler.MeasureWidth(aRow.Text, _Font);
            return width + TackleBox.Sizes.ListBoxRowMargin * 2;
        }

        /// <summary>
        /// Re-lays out all rows after a font or alignment change and keeps the same data item
        /// scrolled to the top. With AutoWidth on it resizes the list box instead of calling the
        /// refresher.
        /// </summary>
        private void Calibrate() {
            // Read before CalculateRowHeight runs, because ScrolledToRow divides the scroll
            // position by the current _RowHeight.
            object selectedRow = _ListBox.ScrolledToRow;

            if (_Model != null) {
                CalculateRowHeight();
                InitializePosition();
                _ScrollBox.Initialize(_Size);

                if (selectedRow != null) _ListBox.ScrollToRow(selectedRow);

                if (_ListBox.AutoWidth) {
                    ApplyAutoWidth();
                    return;
                }
                ((IPropertyChangedRefresher)_ListBox).Refresher.Refresh();
            }
        }

        /// <summary>
        /// Tears down everything built for the current model; no-op when none is set. The
        /// customizer is finalized before rows are detached, and UnhookModel runs before _Model is
        /// nulled because it dereferences _Model.
        /// </summary>
        private void Clear() {
            if (_Model != null) {
                _ScrollBox.VirtualSize = Size.Empty;
                _SelectionModel.Reset();
                if (_ListBoxCustomizer != null) _ListBoxCustomizer.Finalize();
                foreach (ListBoxRow row in _Rows) ClearRow(row);
                _Rows.Clear();
                _SortedRows.Clear();
                UnhookModel();
                _Model = null;
                _Size = Size.Empty;
                _ListBox.Refresh();
            }
        }

        /// <summary>
        /// Publishes the new _Size as the scroll box's virtual size, then either fits the list box
        /// width (AutoWidth) or repaints it.
        /// </summary>
        private void DataChange() {
            _ListBox.ScrollBox.VirtualSize = _Size;
            if (_ListBox.AutoWidth) {
                ApplyAutoWidth();
                return;
            }
            _ListBox.Refresh();
        }

        /// <summary>
        /// Subscribes to every model notification; UnhookModel removes the same handler list with
        /// delegates of the same target and method, so the two lists must be kept in step.
        /// </summary>
        private void HookModel() {
            _Model.FormatChanged  += new ListBoxModelFormatChangedDelegate (ListBoxModelFormatChangedHandler);
            _Model.ComparerChanged+= new ListBoxModelComparerChangedDelegate (ListBoxModelComparerChangedHandler);

            _Model.DataCleared    += new ListBoxModelDataClearedDelegate (ListBoxModelDataClearedHandler);

            _Model.DataAdded      += new ListBoxModelDataAddedDelegate(ListBoxModelDataAddedHandler);
            _Model.DataListAdded  += new ListBoxModelDataListAddedDelegate(ListBoxModelDataListAddedHandler);

            _Model.DataInserted   += new ListBoxModelDataInsertedDelegate(ListBoxModelDataInsertedHandler);
            _Model.DataListInserted += new ListBoxModelDataListInsertedDelegate(ListBoxModelDataListInsertedHandler);

            _Model.DataRemoved    += new ListBoxModelDataRemovedDelegate(ListBoxModelDataRemovedHandler);
            _Model.DataListRemoved+= new ListBoxModelDataListRemovedDelegate(ListBoxModelDataListRemovedHandler);

            _Model.DataChanged    += new ListBoxModelDataChangedDelegate(ListBoxModelDataChangedHandler);
            _Model.DataListChanged+= new ListBoxModelDataListChangedDelegate(ListBoxModelDataListChangedHandler);
        }

        /// <summary>
        /// Builds the rows for a newly set model. _Model is assigned first because CreateRow
        /// formats through it, and the customizer is created before any row so its create hooks see
        /// every row.
        /// </summary>
        private void Initialize(ListBoxModel aNewListBoxModel) {
            object[] arguments;
            ListBoxRow row;

            _Model = aNewListBoxModel;
            if (_ListBoxCustomizerType != null) {
                arguments = new object[] { this, _Model };
                _ListBoxCustomizer = (ListBoxCustomizer) Activator.CreateInstance(_ListBoxCustomizerType, arguments);
            }

            HookModel();

            _Rows.Model         = _Model;
            _SortedRows.Model   = _Model;

            // Each row is added to both collections, so display order starts equal to model order.
            foreach (object aModelData in _Model.GetData()) {
                row = CreateRow(aModelData);
                _Rows.Add(row);
                _SortedRows.Add(row);
            }

            InitializePosition();

            // Scrolling steps one row at a time; the model is replaced only when there is at least
            // one data item.
            if (_Model.GetData().Count > 0) _ListBox.ScrollBox.VerticalScrollBar.ScrollingModel = new SteppedScrollingModel(_RowHeight);

            _ListBox.ScrollBox.Initialize(_Size);

            // Done after the rows exist; the keyboard comes from the list box here and from the
            // new form in ListBoxAfterFormChangedHandler.
            _SelectionModel.Initialize(_Model, this);
            _SelectionModel.Keyboard = _ListBox.Keyboard;
            if (_ListBox.AutoWidth) ApplyAutoWidth();

            _ListBox.Refresh();
        }

        /// <summary>
        /// Requires _Model to be non-null; Clear only calls it in that case.
        /// </summary>
        private void UnhookModel() {
            _Model.FormatChanged    -= new ListBoxModelFormatChangedDelegate(ListBoxModelFormatChangedHandler);
            _Model.ComparerChanged  -= new ListBoxModelComparerChangedDelegate(ListBoxModelComparerChangedHandler);

            _Model.DataCleared  -= new ListBoxModelDataClearedDelegate(ListBoxModelDataClearedHandler);

            _Model.DataAdded    -= new ListBoxModelDataAddedDelegate(ListBoxModelDataAddedHandler);
            _Model.DataListAdded-= new ListBoxModelDataListAddedDelegate(ListBoxModelDataListAddedHandler);

            _Model.DataInserted     -= new ListBoxModelDataInsertedDelegate(ListBoxModelDataInsertedHandler);
            _Model.DataListInserted -= new ListBoxModelDataListInsertedDelegate(ListBoxModelDataListInsertedHandler);

            _Model.DataRemoved      -= new ListBoxModelDataRemovedDelegate(ListBoxModelDataRemovedHandler);
            _Model.DataListRemoved  -= new ListBoxModelDataListRemovedDelegate(ListBoxModelDataListRemovedHandler);

            _Model.DataChanged      -= new ListBoxModelDataChangedDelegate(ListBoxModelDataChangedHandler);
            _Model.DataListChanged  -= new ListBoxModelDataListChangedDelegate(ListBoxModelDataListChangedHandler);
        }

        #region ListBoxRow methods.

        /// <summary>
        /// Instantiates one row for a data item. The customizer may swap the row type through the
        /// ref argument; the chosen type needs a constructor taking the data object, or
        /// Activator.CreateInstance throws.
        /// </summary>
        private ListBoxRow CreateRow(object aData) {
            Type type                   = _RowType;
            ListBoxRow row;
            object[] arguments;

            if (_ListBoxCustomizer != null) _ListBoxCustomizer.BeforeCreateRow(ref type, aData);
            arguments = new object[] {aData};
            row = (ListBoxRow) Activator.CreateInstance(type, arguments);

            row.Parent                          = _Pan;
            // Display text always comes from the model's formatting of the data, here and whenever
            // data or format changes.
            row.Text                            = _Model.FormatData(row.Data);
            row.Scroller.ScrollFlags            = ScrollFlags.Both;
            row.Bounds.Height                   = _RowHeight;
            // Provisional width; InitializePosition later sets every row to the widest row width.
            row.Bounds.Width                    = _Pan.Bounds.Width;

            row.Model                           = _Model;
            row.IGetListBoxRowColors            = this;
            row.IGetListBoxRowFont              = this;
            row.IGetListBoxRowIndex             = this;
            row.IGetListBoxRowNaturalOrderIndex = this;
            row.IGetListBoxRowTextAlignment     = this;

            // Row clicks are forwarded as ListBoxRowClick and ListBoxRowDoubleClick events of the
            // colonnade.
            row.Click                          += new ListBoxRowClickDelegate(RowClickHandler);
            row.DoubleClick                    += new ListBoxRowDoubleClickDelegate(RowDoubleClickHandler);

            if (_ListBoxCustomizer != null) _ListBoxCustomizer.AfterCreateRow(row);

            return row;
        }

        /// <summary>
        /// Detaches a row from the pan, from this colonnade's interfaces and from its click
        /// handlers but leaves it in the collections; Clear empties those afterwards.
        /// </summary>
        private void ClearRow(ListBoxRow aRow) {
            if (_ListBoxCustomizer != null) _ListBoxCustomizer.BeforeClearRow(aRow);

            aRow.Parent                         = null;
            aRow.IGetListBoxRowColors           = null;
            aRow.IGetListBoxRowFont             = null;
            aRow.IGetListBoxRowIndex            = null;
            aRow.IGetListBoxRowNaturalOrderIndex= null;
            aRow.IGetListBoxRowTextAlignment    = null;
            aRow.Click                         -= new ListBoxRowClickDelegate(RowClickHandler);
            aRow.DoubleClick                   -= new ListBoxRowDoubleClickDelegate(RowDoubleClickHandler);

            if (_ListBoxCustomizer != null) _ListBoxCustomizer.AfterClearRow(aRow);
        }

        /// <summary>
        /// Detaches a row and removes it from both collections, wrapped by the customizer's before
        /// and after hooks.
        /// </summary>
        private void RemoveRow(ListBoxRow aRow) {
            int si;
            int ni;

            if (_ListBoxCustomizer != null) _ListBoxCustomizer.BeforeRemoveRow(aRow);

            // Both indices are read while the row still has this colonnade as its index providers,
            // before those references are cleared below.
            si = _SortedRows.IndexOf(aRow);
            ni = aRow.NaturalOrderRowIndex;

            aRow.Parent                         = null;
            aRow.IGetListBoxRowColors           = null;
            aRow.IGetListBoxRowFont             = null;
            aRow.IGetListBoxRowIndex            = null;
            aRow.IGetListBoxRowNaturalOrderIndex= null;
            aRow.IGetListBoxRowTextAlignment    = null;
            aRow.Click                         -= new ListBoxRowClickDelegate(RowClickHandler);
            aRow.DoubleClick                   -= new ListBoxRowDoubleClickDelegate(RowDoubleClickHandler);

            // The sorted and natural positions of a row generally differ, so each collection is
            // cut at its own index.
            _SortedRows.RemoveAt(si);
            _Rows.RemoveAt(ni);

            if (_ListBoxCustomizer != null) _ListBoxCustomizer.AfterRemoveRow(aRow);
        }

        #endregion

        #region Positioning methods.

        #region Position methods.

        /// <summary>
        /// Full layout in two passes over display order. The first stacks rows from Top 0 in steps
        /// of _RowHeight and finds the widest row; the second gives every row that width and
        /// positions its text inside a maxW by _RowHeight box per the alignment, then applies the
        /// margins. Three rows 17 high measuring 60, 84 and 70 get tops 0, 17 and 34 and _Size 84
        /// by 51.
        /// </summary>
        private void InitializePosition() {
            int left    = 0;
            int top     = 0;
            int maxW    = 0;
            int rowW;
            Size rowSize;
            TextMetric metric;

            if (_ListBoxCustomizer != null) _ListBoxCustomizer.BeforeInitializePosition(_SortedRows);
            foreach (ListBoxRow row in _SortedRows) {
                row.Bounds.Left = left;
                row.Bounds.Top  = top;
                row.Bounds.Height = _RowHeight;
                rowW = CalculateRowWidth(row);
                if (rowW > maxW) maxW = rowW;
                top += _RowHeight;
            }
            _Size.Width  = maxW;
            // Counts _Rows, which holds the same rows as _SortedRows, so Height is recomputed from
            // scratch on every full layout.
            _Size.Height = _Rows.Count * _RowHeight;

            rowSize = new Size(maxW, _RowHeight);
            foreach (ListBoxRow row in _SortedRows) {
                row.Bounds.Width        = maxW;
                metric                  = TextRuler.MeasureAndPosition(row.Text, _Font, rowSize, _TextAlignment);
                row.TextLocation        = metric.Location;
                row.TranslateTransform  = metric.TranslateTransform;
                AdjustForMargins(row);
            }
            // The customizer may change the final content size through the ref argument.
            if (_ListBoxCustomizer != null) _ListBoxCustomizer.AfterInitializePosition(_SortedRows, ref _Size);
        }

        /// <summary>
        /// Restacks rows by display order, changing only Left and Top; widths and text positions
        /// stay as they are.
        /// </summary>
        private void Reposition() {
            int left    = 0;
            int top     = 0;

            if (_ListBoxCustomizer != null) _ListBoxCustomizer.BeforeReposition(_SortedRows);
            foreach (ListBoxRow row in _SortedRows) {
                row.Bounds.Left = left;
                row.Bounds.Top  = top;
                top            += _RowHeight;
            }
            if (_ListBoxCustomizer != null) _ListBoxCustomizer.AfterReposition(_SortedRows);
        }

        #endregion Position methods

        /// <summary>
        /// Reorders _SortedRows with the sorter for the current SortOrder and restacks the rows; it
        /// does not repaint, so callers refresh afterwards.
        /// </summary>
        private void Sort() {
            ColonnadeSorter sorter;

            switch (_SortOrder) {
                case SortOrder.Natural:
                    sorter = new NaturalOrderColonnadeSorter();
                    break;
                case SortOrder.Ascending:
                    sorter = new AscendingColonnadeSorter();
                    break;
                case SortOrder.Descending:
                    sorter = new DescendingColonnadeSorter();
                    break;
                default:
                    // Reached only for a SortOrder value outside the three handled cases.
                    throw new Exception(GetType().FullName + String.Format(".Sort(): {0} Unknown ColonnadeSortOrder.", _SortOrder));
            }
            _SortedRows.Sort(sorter);
            Reposition();
        }

        #endregion

        #endregion

        #region Event handlers.

        #region Events from RowView.

        /// <summary>
        /// Text positions depend on the alignment, so a change needs a full re-layout.
        /// </summary>
        private void TextAlignmentChangedHandler() {
            Calibrate();
        }

        #endregion

        #region Events from RowCollection.

        private void RowClickHandler(ListBoxRow aListBoxRow) {
            TriggerListBoxRowClick(aListBoxRow);
        }

        private void RowDoubleClickHandler(ListBoxRow aListBoxRow) {
            TriggerListBoxRowDoubleClick(aListBoxRow);
        }
        #endregion

        #region Events from ListBox.

        /// <summary>
        /// Runs while _Model is still the old model, so Clear can unhook it.
        /// </summary>
        private void ListBoxBeforeSetModelHandler() {
            Clear();
        }

        /// <summary>
        /// A null model leaves the colonnade empty after the preceding Clear.
        /// </summary>
        private void ListBoxAfterSetModelHandler() {
            if (_ListBox.Model != null) {
                Initialize(_ListBox.Model);
            }
        }

        /// <summary>
        /// The selection model follows the keyboard of the form the list box is on, and has none
        /// when the list box leaves every form.
        /// </summary>
        private void ListBoxAfterFormChangedHandler(Control aControl, Form aNewForm, Form aOldForm) {
            if (aNewForm != null) {
                _SelectionModel.Keyboard = aNewForm.Keyboard;
                return;
            }
            _SelectionModel.Keyboard = null;
        }

        #endregion

        #region Events from Pan and ScrollBox.

        /// <summary>
        /// A click on the pan clears the whole selection.
        /// </summary>
        private void PanClickHandler(Control aControl) {
            _SelectionModel.Clear();
        }

        /// <summary>
        /// Keeps rows spanning the visible area: when the content is narrower than the pan, rows
        /// stretch to the pan width; otherwise they go back to the content width. With _Size.Width
        /// 84, a 200-wide pan gives rows 200 wide, and shrinking it to 60 sets them back to 84.
        /// </summary>
        private void PanBoundsAfterSizeChangedHandler(Bounds aBounds, Size aNewSize, Size aOldSize, Size aDelta) {
            if (_Size.Width < _Pan.Bounds.Width) {
                foreach (ListBoxRow row in _Rows) row.Bounds.Width = _Pan.Bounds.Width;
            }
            else if (_Rows.Count > 0 && _Rows[0].Bounds.Width != _Size.Width) {
                foreach (ListBoxRow row in _Rows) row.Bounds.Width = _Size.Width;
            }
        }

        #endregion

        #region Events from ListBoxColonnadeRow.

        /// <summary>
        /// Rows read their colors from this colonnade, so a repaint of the scrolled area is enough.
        /// </summary>
        private void RowColorsChangedHandler() {
            _ScrollBox.ScrollRefresher.Refresh();
        }

        #endregion

        #region Events from Model.

        /// <summary>
        /// The clear is bracketed by the before and after events. Clear unhooks the model, so the
        /// same model is initialized again to keep receiving its later changes.
        /// </summary>
        private void ListBoxModelDataClearedHandler() {
            // Captured because Clear sets _Model to null; re-initializing with it rebuilds rows
            // from whatever data the model holds now and hooks it again.
            ListBoxModel model = _Model;

            TriggerBeforeRowsCleared();
            Clear();
            if (model != null) Initialize(model);
            TriggerRowsCleared();
            DataChange();
            TriggerChanged();
        }

        /// <summary>
        /// Appends the row in both collections and places it below the last row by its natural
        /// index; height grows by one row and width only grows. A non-natural order is restored by
        /// Sort, which restacks every row.
        /// </summary>
        private void ListBoxModelDataAddedHandler(object aData) {
            ListBoxRow row      = CreateRow(aData);
            int maxRowWidth;

            _Rows.Add(row);
            _SortedRows.Add(row);
            row.Bounds.Top      = _RowHeight * row.NaturalOrderRowIndex;
            _Size.Height        += _RowHeight;
            maxRowWidth = CalculateRowWidth(row);
            if (maxRowWidth > _Size.Width) _Size.Width = maxRowWidth;
            if (_SortOrder != SortOrder.Natural) Sort();
            TriggerRowAdded(row);
            DataChange();
            TriggerChanged();
        }

        private void ListBoxModelDataListAddedHandler(IList aRows) {
            // The first new row goes just below the current rows: with 4 rows of height 17, two
            // added rows get tops 68 and 85 and the height grows by 34.
            int top                     = _RowHeight * _Rows.Count;
            ListBoxRowCollection added  = new ListBoxRowCollection();
            ListBoxRow row;
            int maxRowWidth;

            _Size.Height += _RowHeight * aRows.Count;
            foreach (object aData in aRows) {
                row = CreateRow(aData);
                _Rows.Add(row);
                _SortedRows.Add(row);
                row.Bounds.Top = top;
                maxRowWidth = CalculateRowWidth(row);
                if (maxRowWidth > _Size.Width) _Size.Width = maxRowWidth;
                added.Add(row);
                top += _RowHeight;
            }

            if (_SortOrder != SortOrder.Natural) Sort();

            TriggerRowsAdded(added);
            DataChange();
            TriggerChanged();
        }

        /// <summary>
        /// Inserts at the model's index in both collections; any non-natural order is restored by
        /// Sort, then the full layout recomputes all positions and widths.
        /// </summary>
        private void ListBoxModelDataInsertedHandler(int aRowIndex, object aData) {
            ListBoxRow row;
            int maxRowWidth;

            _Size.Height += _RowHeight;
            row = CreateRow(aData);
            _Rows.Insert(aRowIndex, row);
            _SortedRows.Insert(aRowIndex, row);
            maxRowWidth = CalculateRowWidth(row);
            if (maxRowWidth > _Size.Width) _Size.Width = maxRowWidth;
            if (_SortOrder != SortOrder.Natural) Sort();
            InitializePosition();
            TriggerRowInserted(aRowIndex, row);
            DataChange();
            TriggerChanged();
        }

        private void ListBoxModelDataListInsertedHandler(int aRowIndex, IList aRows) {
            ListBoxRowCollection added = new ListBoxRowCollection();
            ListBoxRow row;
            // Advanced per item so the inserted rows keep their list order: inserting 3 items at 2
            // fills indices 2, 3 and 4.
            int index = aRowIndex;
            int maxRowWidth;

            _Size.Height += _RowHeight * aRows.Count;
            foreach (object aData in aRows) {
                row = CreateRow(aData);

                maxRowWidth = CalculateRowWidth(row);
                if (maxRowWidth > _Size.Width) _Size.Width = maxRowWidth;
                _Rows.Insert(index, row);
                _SortedRows.Insert(index, row);
                added.Add(row);
                index += 1;
            }
            if (_SortOrder != SortOrder.Natural) Sort();

            InitializePosition();
            TriggerRowsInserted(aRowIndex, added);
            DataChange();
            TriggerChanged();
        }

        /// <summary>
        /// Finds the row by its data; no explicit height change is needed because
        /// InitializePosition recomputes _Size from the remaining rows.
        /// </summary>
        private void ListBoxModelDataRemovedHandler(object aData) {
            ListBoxRow row;

            row = _Rows[aData];
            TriggerBeforeRowRemoved(row);
            RemoveRow(row);
            InitializePosition();
            TriggerRowRemoved(row);
            DataChange();
            TriggerChanged();
        }

        private void ListBoxModelDataListRemovedHandler(IList aRows) {
            ListBoxRowCollection removed = new ListBoxRowCollection();
            ListBoxRow row;

            // InitializePosition below recomputes Height from the remaining row count.
            _Size.Height -= _RowHeight * aRows.Count;
            // All rows are looked up by data before any is removed, so BeforeRowsRemoved sees the
            // complete set while it is still in the collections.
            foreach (object aData in aRows) {
                row = _Rows[aData];
                removed.Add(row);
            }
            TriggerBeforeRowsRemoved(removed);
            foreach (ListBoxRow aRow in removed) RemoveRow(aRow);
            InitializePosition();
            TriggerRowsRemoved(removed);
            DataChange();
            TriggerChanged();
        }

        /// <summary>
        /// The index is a model (natural order) index, so the row is taken from _Rows; text is
        /// reformatted and, since width and order may change, the list is re-sorted and fully laid
        /// out.
        /// </summary>
        private void ListBoxModelDataChangedHandler(int aRowIndex, object aData) {
            ListBoxRow row = _Rows[aRowIndex];

            row.Data    = aData;
            row.Text    = _Model.FormatData(row.Data);
            if (_SortOrder != SortOrder.Natural) Sort();
            InitializePosition();
            TriggerValueChanged(row);
            DataChange();
            TriggerChanged();
        }

        /// <summary>
        /// Applies every change first, then sorts and lays out once for the whole batch.
        /// </summary>
        private void ListBoxModelDataListChangedHandler(ListBoxModelDataChangeCollection aValueChanges) {
            ListBoxRowCollection changedRows = new ListBoxRowCollection();
            ListBoxRow row;

            foreach (ListBoxModelDataChange valueChange in aValueChanges) {
                row = _Rows[valueChange.RowIndex];
                row.Data = valueChange.Data;
                row.Text = _Model.FormatData(row.Data);
                changedRows.Add(row);
            }
            if (_SortOrder != SortOrder.Natural) Sort();
            InitializePosition();
            TriggerValuesChanged(changedRows);
            DataChange();
            TriggerChanged();
        }

        /// <summary>
        /// Reformats every row's text and re-lays out because widths may change; no Sort is done
        /// here.
        /// </summary>
        private void ListBoxModelFormatChangedHandler(ListBoxModel aModel) {
            foreach (ListBoxRow row in _SortedRows) row.Text = _Model.FormatData(row.Data);
            InitializePosition();
            TriggerFormatChanged();
            DataChange();
            TriggerChanged();
        }

        /// <summary>
        /// Sorts whatever the current SortOrder, including Natural.
        /// </summary>
        private void ListBoxModelComparerChangedHandler(ListBoxModel aModel) {
            Sort();
            TriggerComparerChanged();
            DataChange();
            TriggerChanged();
        }

        #endregion

        #endregion

        #region Various methods.

        /// <summary>
        /// Called from outside when the list box's AutoWidth flag changes; turning it off does not
        /// resize the list box.
        /// </summary>
        public void AutoWidthChanged() {
            if (_ListBox.AutoWidth) ApplyAutoWidth();
        }

        #endregion

        #region Properties.

        /// <summary>
        /// Takes effect at the next Initialize, when the customizer is created. Null throws, and
        /// IsSubclassOf is false for ListBoxCustomizer itself, so only strict subclasses pass.
        /// </summary>
        public Type Customizer {
            get {return _ListBoxCustomizerType;}
            set {
                if (value == null) throw new Exception(GetType().FullName + ".set_RowType(): value is null.");
                if (!value.IsSubclassOf(typeof(ListBoxCustomizer))) throw new Exception(GetType().FullName + String.Format(".set_RowType(): {0} is not a {1}.", value.Name, typeof(ListBoxCustomizer).Name));
                _ListBoxCustomizerType = value;
            }
        }

        /// <summary>
        /// Stores a clone, so later changes to the caller's Font do not reach the rows; a null
        /// value throws on Clone. Calibrate recomputes the row height from the new font.
        /// </summary>
        public Font Font {
            get {return _Font;}
            set {
                _Font = (Font)value.Clone();
                Calibrate();
            }
        }

        /// <summary>
        /// Stores a clone and moves the Changed subscription from the old colors to the clone; rows
        /// see the new colors on their next paint, as nothing is refreshed here.
        /// </summary>
        public ListBoxRowColors RowColors {
            get {return _RowColors;}
            set {
                if (value == null) throw new Exception(GetType().FullName + ".set_RowColors(): value is null.");
                _RowColors.Changed -= new ControlColorsChangedDelegate(RowColorsChangedHandler);
                _RowColors          = (ListBoxRowColors)value.Clone();
                _RowColors.Changed += new ControlColorsChangedDelegate(RowColorsChangedHandler);
            }
        }

        /// <summary>
        /// Sets the row height directly and, with a model, re-lays out, re-steps the scroll bar and
        /// keeps the same data at the top. A later Calibrate replaces this value with the
        /// font-based height.
        /// </summary>
        public int RowHeight {
            get {return _RowHeight;}
            set {
                object selectedRow = _ListBox.ScrolledToRow;

                _RowHeight = value;

                if (_Model != null) {
                    InitializePosition();
                    _ScrollBox.VerticalScrollBar.ScrollingModel = new SteppedScrollingModel(_RowHeight);
                    _ScrollBox.Initialize(_Size);

                    if (selectedRow != null) _ListBox.ScrollToRow(selectedRow);

                    if (_ListBox.AutoWidth) {
                        ApplyAutoWidth();
                        return;
                    }
                    _ListBox.Refresh();
                }
            }
        }

        /// <summary>
        /// Returns the display-order collection, not the model-order one.
        /// </summary>
        public ListBoxRowCollection Rows {
            get {return _SortedRows;}
        }

        /// <summary>
        /// Used by CreateRow, so only rows created after the change get the new type; it must
        /// strictly subclass ListBoxRow.
        /// </summary>
        public Type RowType {
            get {return _RowType;}
            set {
                if (value == null) throw new Exception(GetType().FullName + ".set_RowType(): value is null.");
                if (!value.IsSubclassOf(typeof(ListBoxRow))) throw new Exception(GetType().FullName + String.Format(".set_RowType(): {0} is not a {1}.", value.Name, typeof(ListBoxRow).Name));
                _RowType = value;
            }
        }

        public ScrollBox ScrollBox {
            get {return _ScrollBox;}
        }

        /// <summary>
        /// Maps the vertical scroll offset to a display row by integer division: offset 40 with row
        /// height 17 gives index 2, the third sorted row's data. Null with no model or when the
        /// index is past the last row; a row height of 0 would throw DivideByZeroException.
        /// </summary>
        public object ScrolledToRow {
            get {
                int si = _ScrollBox.VirtualScrollPosition.Y / _RowHeight;
                if (_Model != null && si < _SortedRows.Count) return _SortedRows[si].Data; else return null;
            }
        }

        public ColonnadeSelectionModel SelectionModel {
            get {return _SelectionModel;}
        }

        public Size Size {
            get {return _Size;}
        }

        /// <summary>
        /// Sorts and repaints immediately, even with no model, where the collection is empty.
        /// </summary>
        public SortOrder SortOrder {
            get {return _SortOrder;}
            set {
                _SortOrder = value;
                Sort();
                _ListBox.Refresh();
            }
        }

        /// <summary>
        /// Copies the values into the existing instance so its Changed subscription stays in place,
        /// then re-lays out.
        /// </summary>
        public StandardTextAlignment TextAlignment {
            get {return _TextAlignment;}
            set {
                _TextAlignment.Copy(value);
                Calibrate();
            }
        }

        #endregion

        #region Event delegates.

        #region Event delegates to ListBox.

        /// <summary>
        /// Raised last by every model-driven handler, after the specific event and DataChange.
        /// </summary>
        protected void TriggerChanged() {
            if (_ChangedDelegate != null) _ChangedDelegate();
        }

        /// <summary>
        /// Subscriptions are combined and removed through Delegator on the backing field instead of
        /// a compiler-generated event field.
        /// </summary>
        public event ColonnadeChangedDelegate Changed {
            add {
                _ChangedDelegate = (ColonnadeChangedDelegate) Delegator.Add(_ChangedDelegate, value);
            }
            remove {
                _ChangedDelegate = (ColonnadeChangedDelegate) Delegator.Remove(_ChangedDelegate, value);
            }
        }

        /// <summary>
        /// Forwarded from a row's Click through RowClickHandler.
        /// </summary>
        protected void TriggerListBoxRowClick(ListBoxRow aRow) {
            if (_ListBoxRowClickDelegate != null) _ListBoxRowClickDelegate(aRow);
        }

        public event ListBoxRowClickDelegate ListBoxRowClick {
            add {
                _ListBoxRowClickDelegate = (ListBoxRowClickDelegate) Delegator.Add(_ListBoxRowClickDelegate, value);
            }
            remove {
                _ListBoxRowClickDelegate = (ListBoxRowClickDelegate) Delegator.Remove(_ListBoxRowClickDelegate, value);
            }
        }

        protected void TriggerListBoxRowDoubleClick(ListBoxRow aRow) {
            if (_ListBoxRowDoubleClickDelegate != null) _ListBoxRowDoubleClickDelegate(aRow);
        }

        public event ListBoxRowDoubleClickDelegate ListBoxRowDoubleClick {
            add {
                _ListBoxRowDoubleClickDelegate = (ListBoxRowDoubleClickDelegate) Delegator.Add(_ListBoxRowDoubleClickDelegate, value);
            }
            remove {
                _ListBoxRowDoubleClickDelegate = (ListBoxRowDoubleClickDelegate) Delegator.Remove(_ListBoxRowDoubleClickDelegate, value);
            }
        }

        /// <summary>
        /// Raised before Clear, while the old rows still exist.
        /// </summary>
        protected void TriggerBeforeRowsCleared() {
            if (_BeforeRowsClearedDelegate != null) _BeforeRowsClearedDelegate();
        }

        public event ColonnadeBeforeRowsClearedDelegate BeforeRowsCleared {
            add {
                _BeforeRowsClearedDelegate = (ColonnadeBeforeRowsClearedDelegate) Delegator.Add(_BeforeRowsClearedDelegate, value);
            }
            remove {
                _BeforeRowsClearedDelegate = (ColonnadeBeforeRowsClearedDelegate) Delegator.Remove(_BeforeRowsClearedDelegate, value);
            }
        }

        /// <summary>
        /// Raised while the row is still in both collections and attached to the pan.
        /// </summary>
        protected void TriggerBeforeRowRemoved(ListBoxRow aListBoxRow) {
            if (_BeforeRowRemovedDelegate != null) _BeforeRowRemovedDelegate(aListBoxRow);
        }

        public event ColonnadeRowRemovedDelegate BeforeRowRemoved {
            add {
                _BeforeRowRemovedDelegate = (ColonnadeRowRemovedDelegate) Delegator.Add(_BeforeRowRemovedDelegate, value);
            }
            remove {
                _BeforeRowRemovedDelegate = (ColonnadeRowRemovedDelegate) Delegator.Remove(_BeforeRowRemovedDelegate, value);
            }
        }

        /// <summary>
        /// Receives every row of the batch before any of them is removed.
        /// </summary>
        protected void TriggerBeforeRowsRemoved(ListBoxRowCollection aListBoxRows) {
            if (_BeforeRowsRemovedDelegate != null) _BeforeRowsRemovedDelegate(aListBoxRows);
        }

        public event ColonnadeRowsRemovedDelegate BeforeRowsRemoved {
            add {
                _BeforeRowsRemovedDelegate = (ColonnadeRowsRemovedDelegate) Delegator.Add(_BeforeRowsRemovedDelegate, value);
            }
            remove {
                _BeforeRowsRemovedDelegate = (ColonnadeRowsRemovedDelegate) Delegator.Remove(_BeforeRowsRemovedDelegate, value);
            }
        }

        /// <summary>
        /// Raised after the rows have been re-sorted and restacked.
        /// </summary>
        protected void TriggerComparerChanged() {
            if (_ComparerChangedDelegate != null) _ComparerChangedDelegate();
        }

        public event ColonnadeComparerChangedDelegate ComparerChanged {
            add {
                _ComparerChangedDelegate = (ColonnadeComparerChangedDelegate) Delegator.Add(_ComparerChangedDelegate, value);
            }
            remove {
                _ComparerChangedDelegate = (ColonnadeComparerChangedDelegate) Delegator.Remove(_ComparerChangedDelegate, value);
            }
        }

        /// <summary>
        /// Raised after every row's text has been reformatted and laid out.
        /// </summary>
        protected void TriggerFormatChanged() {
            if (_FormatChangedDelegate != null) _FormatChangedDelegate();
        }

        public event ColonnadeFormatChangedDelegate FormatChanged {
            add {
                _FormatChangedDelegate = (ColonnadeFormatChangedDelegate) Delegator.Add(_FormatChangedDelegate, value);
            }
            remove {
                _FormatChangedDelegate = (ColonnadeFormatChangedDelegate) Delegator.Remove(_FormatChangedDelegate, value);
            }
        }

        /// <summary>
        /// Raised after the rows are rebuilt from the same model.
        /// </summary>
        protected void TriggerRowsCleared() {
            if (_SortedRowsClearedDelegate != null) _SortedRowsClearedDelegate();
        }

        public event ColonnadeRowsClearedDelegate RowsCleared {
            add {
                _SortedRowsClearedDelegate = (ColonnadeRowsClearedDelegate) Delegator.Add(_SortedRowsClearedDelegate, value);
            }
            remove {
                _SortedRowsClearedDelegate = (ColonnadeRowsClearedDelegate) Delegator.Remove(_SortedRowsClearedDelegate, value);
            }
        }

        /// <summary>
        /// Raised after sorting, so the row is already at its display position.
        /// </summary>
        protected void TriggerRowAdded(ListBoxRow aListBoxRow) {
            if (_RowAddedDelegate != null) _RowAddedDelegate(aListBoxRow);
        }

        public event ColonnadeRowAddedDelegate RowAdded {
            add {
                _RowAddedDelegate = (ColonnadeRowAddedDelegate) Delegator.Add(_RowAddedDelegate, value);
            }
            remove {
                _RowAddedDelegate = (ColonnadeRowAddedDelegate) Delegator.Remove(_RowAddedDelegate, value);
            }
        }

        protected void TriggerRowsAdded(ListBoxRowCollection aListBoxRows) {
            if (_SortedRowsAddedDelegate != null) _SortedRowsAddedDelegate(aListBoxRows);
        }

        public event ColonnadeRowsAddedDelegate RowsAdded {
            add {
                _SortedRowsAddedDelegate = (ColonnadeRowsAddedDelegate) Delegator.Add(_SortedRowsAddedDelegate, value);
            }
            remove {
                _SortedRowsAddedDelegate = (ColonnadeRowsAddedDelegate) Delegator.Remove(_SortedRowsAddedDelegate, value);
            }
        }

        /// <summary>
        /// The index is the model insertion index, not the row's display position.
        /// </summary>
        protected void TriggerRowInserted(int aRowIndex, ListBoxRow aListBoxRow) {
            if (_RowInsertedDelegate != null) _RowInsertedDelegate(aRowIndex, aListBoxRow);
        }

        public event ColonnadeRowInsertedDelegate RowInserted {
            add {
                _RowInsertedDelegate = (ColonnadeRowInsertedDelegate) Delegator.Add(_RowInsertedDelegate, value);
            }
            remove {
                _RowInsertedDelegate = (ColonnadeRowInsertedDelegate) Delegator.Remove(_RowInsertedDelegate, value);
            }
        }

        /// <summary>
        /// aRowIndex is where the first row of the batch went in model order.
        /// </summary>
        protected void TriggerRowsInserted(int aRowIndex, ListBoxRowCollection aListBoxRows) {
            if (_SortedRowsInsertedDelegate != null) _SortedRowsInsertedDelegate(aRowIndex, aListBoxRows);
        }

        public event ColonnadeRowsInsertedDelegate RowsInserted {
            add {
                _SortedRowsInsertedDelegate = (ColonnadeRowsInsertedDelegate) Delegator.Add(_SortedRowsInsertedDelegate, value);
            }
            remove {
                _SortedRowsInsertedDelegate = (ColonnadeRowsInsertedDelegate) Delegator.Remove(_SortedRowsInsertedDelegate, value);
            }
        }

        /// <summary>
        /// By now the row is detached and absent from both collections.
        /// </summary>
        protected void TriggerRowRemoved(ListBoxRow aListBoxRow) {
            if (_RowRemovedDelegate != null) _RowRemovedDelegate(aListBoxRow);
        }

        public event ColonnadeRowRemovedDelegate RowRemoved {
            add {
                _RowRemovedDelegate = (ColonnadeRowRemovedDelegate) Delegator.Add(_RowRemovedDelegate, value);
            }
            remove {
                _RowRemovedDelegate = (ColonnadeRowRemovedDelegate) Delegator.Remove(_RowRemovedDelegate, value);
            }
        }

        /// <summary>
        /// The rows in the collection are already detached and absent from both collections.
        /// </summary>
        protected void TriggerRowsRemoved(ListBoxRowCollection aListBoxRows) {
            if (_SortedRowsRemovedDelegate != null) _SortedRowsRemovedDelegate(aListBoxRows);
        }

        public event ColonnadeRowsRemovedDelegate RowsRemoved {
            add {
                _SortedRowsRemovedDelegate = (ColonnadeRowsRemovedDelegate) Delegator.Add(_SortedRowsRemovedDelegate, value);
            }
            remove {
                _SortedRowsRemovedDelegate = (ColonnadeRowsRemovedDelegate) Delegator.Remove(_SortedRowsRemovedDelegate, value);
            }
        }

        /// <summary>
        /// Raised after the row's data and text are updated and the list is laid out.
        /// </summary>
        protected void TriggerValueChanged(ListBoxRow aRow) {
            if (_ValueChangedDelegate != null) _ValueChangedDelegate(aRow);
        }

        public event ColonnadeValueChangedDelegate ValueChanged {
            add {
                _ValueChangedDelegate = (ColonnadeValueChangedDelegate) Delegator.Add(_ValueChangedDelegate, value);
            }
            remove {
                _ValueChangedDelegate = (ColonnadeValueChangedDelegate) Delegator.Remove(_ValueChangedDelegate, value);
            }
        }

        /// <summary>
        /// Receives all rows changed by one batch, in the order of the change collection.
        /// </summary>
        protected void TriggerValuesChanged(ListBoxRowCollection aRows) {
            if (_ValuesChangedDelegate != null) _ValuesChangedDelegate(aRows);
        }

        public event ColonnadeValuesChangedDelegate ValuesChanged {
            add {
                _ValuesChangedDelegate = (ColonnadeValuesChangedDelegate) Delegator.Add(_ValuesChangedDelegate, value);
            }
            remove {
                _ValuesChangedDelegate = (ColonnadeValuesChangedDelegate) Delegator.Remove(_ValuesChangedDelegate, value);
            }
        }
        #endregion Event delegates to ListBoxColonnade

        #endregion

        #region Event delegate implementation.

        #region IGetListBoxRowColors.

        /// <summary>
        /// Rows read the colors live, so replacing them through RowColors affects every row.
        /// </summary>
        ListBoxRowColors IGetListBoxRowColors.Colors {
            get {return _RowColors;}
        }

        #endregion

        #region IGetListBoxRowFont.

        /// <summary>
        /// Rows read the font live, so Font changes reach every row.
        /// </summary>
        Font IGetListBoxRowFont.Font {
            get {return _Font;}
        }

        #endregion

        #region IGetListBoxColonnadeRowIndex.

        /// <summary>
        /// A row's display position is its index in the sorted collection.
        /// </summary>
        int IGetListBoxRowIndex.GetIndex(ListBoxRow aListBoxRow) {
            return _SortedRows.IndexOf(aListBoxRow);
        }

        /// <summary>
        /// A row's natural position is its index in the model-ordered collection, matching the
        /// model's own indices.
        /// </summary>
        int IGetListBoxRowNaturalOrderIndex.GetIndex(ListBoxRow aListBoxRow) {
            return _Rows.IndexOf(aListBoxRow);
        }

        #endregion

        #region IGetTextAlignment.

        /// <summary>
        /// Every row shares this single alignment instance.
        /// </summary>
        TextAlignment IGetListBoxRowTextAlignment.TextAlignment {
            get {return _TextAlignment;}
        }
        #endregion

        #endregion
    }
}
