/*
 * ListBox is a control that hands most of its state to a ListBoxColonnade held in _Controller:
 * rows, row height, font, sort order, text alignment and the scroll box are read and written
 * through it. The constructor builds the parts in order and links them: the colonnade's Changed
 * event is passed on through TriggerChanged, and a calibrating counter turns the scroll refresher
 * off and on. The scroll methods turn a row into a vertical scroll position and then call
 * RefreshForScroll. Setting Model raises BeforeSetModel and AfterSetModel around the assignment,
 * and RowType can only be set while no Model is assigned.
 */
using System;
using System.Drawing;
using System.Drawing.Design;

namespace quavono {
	public class ListBox : Control, IChildren, IListBoxSelectionChangeRefresher, IFocuser {
		#region Fields
		//bool flag indicating whether or not the list should automatically 
		//adjust its horizontal scroll as items become larger than the 
		//display margins
		private bool            _AutoWidth;
		/// <summary>
		/// Gives the Shifter and Stretcher properties their values, and Copy copies it from the
		/// source list box.
		/// </summary>
		private AnchorLink      _AnchorLink;
		
		private Children        _Children;
		private ListBoxColonnade     _Controller;
  		private ListBoxModel         _Model;
		private ListBoxSelectionModel _SelectionModel;
		private ListBoxSelectionChangeRefresher _SelectionChangeRefresher;
		private Focuser         _Focuser;
		/// <summary>
		/// Holds the value behind ParentCalibrating; its Changed event drives
		/// CalibratingChangedHandler, and RefreshForScroll reads it.
		/// </summary>
		private BooleanStateCounter _ParentCalibrating;
		#endregion //Fields
		
		#region Constructors
		public ListBox() {
			AutoRefresh = true;
			_AnchorLink = new AnchorLink(this);
			
			_ParentCalibrating = new BooleanStateCounter();
			// Sets the counter's IncrementOnTrue flag before the handler is attached.
			_ParentCalibrating.IncrementOnTrue = true;
			_ParentCalibrating.Changed += new BooleanStateCounterValueChangedDelegate(CalibratingChangedHandler);

			_Children           = new Children(this);

			// The colonnade must be created before the selection model, because the next lines
			// read _Controller.SelectionModel and would fail on a null _Controller.
			_Controller              = new ListBoxColonnade(this);
	  		_Controller.Changed      += new ColonnadeChangedDelegate(ColonnadeChangedHandler);
			_SelectionModel          = new ListBoxSelectionModel(this, _Controller.SelectionModel);
			_Focuser                 = new ControlFocuser(this);
			// The focus controller can only be assigned once the focuser exists.
			_Focuser.FocusController = new ListBoxFocusController(this);
			
			this.Colorizer.Colors    = new XPThemeListBoxColors();
		
			// The refresher is reached only through IListBoxSelectionChangeRefresher.Refresher.
			_SelectionChangeRefresher = new ListBoxSelectionChangeRefresher(this);
		}
		#endregion //Constructors
		
		#region Handlers
		/// <summary>
		/// When calibrating becomes true the scroll box's refresher is turned off, and when it
		/// becomes false the refresher is turned back on.
		/// </summary>
		private void CalibratingChangedHandler(bool aNewValue, bool aOldValue) {
			if (aNewValue) {
				_Controller.ScrollBox.ScrollRefresher.Enabled = false;
			} else {
				_Controller.ScrollBox.ScrollRefresher.Enabled = true;
			}
		}
		
		private void ColonnadeChangedHandler() {
			TriggerChanged();
		}
		#endregion //Handlers
		
		#region Methods
		/// <summary>
		/// <para>Calls a refresh on the vertical scroll bar, plus clears
		/// Form.HotControlSelector.HotControl if the HotControl
		/// is hosted by the scroll box.</para>
		/// </summary>
		/// <remarks>
		/// <para>Called by ScrollToRow and ScrollUntilRowVisible to save time.</para>
		/// </remarks>
		private void RefreshForScroll() {
			// While the parent is calibrating, the scroll bar refresh and the hot-control reset
			// are both skipped.
			if (_ParentCalibrating.Value == false) {
				_Controller.ScrollBox.VerticalScrollBar.Refresh();
				// Each check guards the next: with no form, or no hot control, nothing is cleared.
				// Only a hot control whose direct parent is the scroll box's pan is cleared.
				if (this.Form != null && this.Form.HotControlSelector.HotControl != null && this.Form.HotControlSelector.HotControl.Parent == _Controller.ScrollBox.Pan) {
					this.Form.HotControlSelector.HotControl = null;
				}
			}
		}
		
		/// <summary>
		/// <para>Copy properties from an extant instance.</para>
		/// </summary>
		/// <remarks>
		/// <para>Be sure to call the prototypical (base) version of this first.</para>
		/// </remarks>
		/// <param name="aSource"><para>A prototypical instance.</para></param>
		public override void Copy(Control aSource) {
			base.Copy(aSource);
			// The cast throws if aSource is not a ListBox.
			ListBox lSource = (ListBox)aSource;
			_AnchorLink.Copy(lSource._AnchorLink);
			_AutoWidth = lSource._AutoWidth;
		}
		
		public void ScrollToRow(object aRowData) {
			// Looks up the row by its data object rather than by its index.
			ListBoxRow lRow = _Controller.Rows[aRowData];
			// The row's top is its index times the fixed row height. For example, index 5 with
			// RowHeight 20 gives a scroll position of 100.
			int        lRowTop = lRow.Index * _Controller.RowHeight;
			_Controller.ScrollBox.VerticalScrollBar.VirtualScrollPosition = lRowTop;
			RefreshForScroll();		
		}
		
		public void ScrollToRow(int aRowIndex) {
			// Same formula as the data overload; the index is used as given, with no bounds check.
			int        lRowTop = aRowIndex * _Controller.RowHeight;
			_Controller.ScrollBox.VerticalScrollBar.VirtualScrollPosition = lRowTop;
			RefreshForScroll();		
		}

		public void ScrollUntilRowVisible(object aData) {
			ListBoxRow lRow = _Controller.Rows[aData];
			// The bounds are taken relative to the scrolled pan, so a negative top means the row
			// starts above the visible area.
			Rectangle  lBounds = lRow.CalculatedBounds.PanScrolled.AsRectangle;
			int        lRowTop = lBounds.Top;
			int        lRowBottomEdge = lBounds.Bottom;
			
			// If the row's top is -30, the position drops by 30 and the row's top reaches the
			// pan's top edge. A row already fully inside the pan changes nothing and causes no
			// refresh.
			if (lRowTop < 0) {
				//row is above visible region
				_Controller.ScrollBox.VerticalScrollBar.VirtualScrollPosition += lRowTop;
				RefreshForScroll();		
			} else if (lRowBottomEdge >= _Controller.ScrollBox.Pan.Bounds.Height) {
				//row is below visible region
				_Controller.ScrollBox.VerticalScrollBar.VirtualScrollPosition += (lRowBottomEdge - _Controller.ScrollBox.Pan.Bounds.Height);
				RefreshForScroll();		
			}
		}
		
		public void ScrollUntilRowVisible(int aRowIndex) {
			// Same logic as the data overload, but the row is looked up by index.
			ListBoxRow lRow = _Controller.Rows[aRowIndex];
			Rectangle  lBounds = lRow.CalculatedBounds.PanScrolled.AsRectangle;
			int        lRowTop = lBounds.Top;
			int        lRowBottomEdge = lBounds.Bottom;
			
			if (lRowTop < 0) {
				//row is above visible region
				_Controller.ScrollBox.VerticalScrollBar.VirtualScrollPosition += lRowTop;
				RefreshForScroll();		
			} else if (lRowBottomEdge >= _Controller.ScrollBox.Pan.Bounds.Height) {
				//row is below visible region
				_Controller.ScrollBox.VerticalScrollBar.VirtualScrollPosition += (lRowBottomEdge - _Controller.ScrollBox.Pan.Bounds.Height);
				RefreshForScroll();		
			}
		}
		#endregion //Methods
		
		public bool AutoWidth {
			get {
				return _AutoWidth;
			}
			set {
				_AutoWidth = value;
				// The flag is stored first, so the colonnade sees the new value when it is told
				// about the change.
				_Controller.AutoWidthChanged();
			}
		}
		
		public ListBoxColors Colors {
		  get {
		    return (ListBoxColors)this.Colorizer.Colors;
		  }
		  set {
		    this.Colorizer.Colors = value;
		  }
		}
		
		public ListBoxColonnade Controller {
			get {
				return _Controller;
			}
		}
		
		public Type Customizer {
			get {
				return _Controller.Customizer;
			}
			set {
				_Controller.Customizer = value;
			}
		}
		
		public Focuser Focuser {
			get {
				return _Focuser;
			}
		}
		
		public Font Font {
			get {
				return _Controller.Font;
			}
			set {
				_Controller.Font = value;
			}
		}
		
		public ListBoxModel Model {
			get {
				return _Model;
			}
			set {
				// Handlers of BeforeSetModel still see the old value in Model; AfterSetModel
				// handlers see the new one.
				TriggerBeforeSetModel();
				_Model = value;
				TriggerAfterSetModel();
			}
		}
		
		/// <summary>
		/// <para>Gets or sets the calibrating flag.</para>
		/// </summary>
		/// <remarks>
		/// <para>While the flag is set to true, scroll refreshes
		/// are suppressed.</para>
		/// </remarks>
		public bool ParentCalibrating {
			get {
				return _ParentCalibrating.Value;
			}
			set {
				_ParentCalibrating.Value = value;
			}
		}
		
		public int RowHeight {
			get {
				return _Controller.RowHeight;
			}
			set {
				_Controller.RowHeight = value;
				// RowHeightChanged fires only after the colonnade holds the new height.
				TriggerRowHeightChanged();
			}
		}
		
		public Type RowType {
			get {
				return _Controller.RowType;
			}
			set {
				// RowType must be set before any Model is assigned; afterwards this throws, and
				// the row type stays unchanged.
				if (_Model != null) {
					throw new Exception(this.GetType().FullName + ".set_RowType(): Model already assigned.");
				}
				_Controller.RowType = value;
			}
		}
		
		public ScrollFlags ScrollBars {
			get {
				return _Controller.ScrollBox.ScrollBars;
			}
			set {
				_Controller.ScrollBox.ScrollBars = value;
			}
		}
		
		public ScrollBox ScrollBox {
			get {
				return _Controller.ScrollBox;
			}
		}
		
		public object ScrolledToRow {
			get {
				return _Controller.ScrolledToRow;
			}
		}
		
		public ListBoxSelectionModel SelectionModel {
			get {
				return _SelectionModel;
			}
		}
		
		public Shifter Shifter {
			get {
				return _AnchorLink.Shifter;
			}
		}
		
		public Stretcher Stretcher {
			get {
				return _AnchorLink.Stretcher;
			}
		}
		
		public SortOrder SortOrder {
		  get {
		    return _Controller.SortOrder;
		  }
		  set {
		    _Controller.SortOrder = value;
		  }
		}
		
		public StandardTextAlignment TextAlignment {
		  get {
		    return _Controller.TextAlignment;
		  }
		  set {
		    _Controller.TextAlignment = value;
		  }
		}
		
		//if some other class wants to be notified when the
		//controller's events fire then let's expose them	
		public event ListBoxRowClickDelegate RowClick {
		  add {
		    // Subscriptions go straight to the colonnade's event, so this list box keeps no
		    // handlers of its own for row clicks.
		    _Controller.ListBoxRowClick += value;
		  }
		  remove {
		    _Controller.ListBoxRowClick -= value;
		  }
		}
		
		public event ListBoxRowDoubleClickDelegate RowDoubleClick {
		  add {
		    _Controller.ListBoxRowDoubleClick += value;
		  }
		  remove {
		    _Controller.ListBoxRowDoubleClick -= value;
		  }
		}

		//herein we kick off events
		private ListBoxBeforeSetModelDelegate _ListBoxBeforeSetModelDelegate;
		protected void TriggerBeforeSetModel() {
			// Raising an event with no subscribers does nothing.
			if (_ListBoxBeforeSetModelDelegate != null) {
				_ListBoxBeforeSetModelDelegate();
			}
		}
		
		public event ListBoxBeforeSetModelDelegate BeforeSetModel {
			add {
				// Handlers are combined and removed through Delegator and kept in the private
				// field that TriggerBeforeSetModel invokes.
				_ListBoxBeforeSetModelDelegate = (ListBoxBeforeSetModelDelegate)Delegator.Add(_ListBoxBeforeSetModelDelegate, value);
			}
			remove {
				_ListBoxBeforeSetModelDelegate = (ListBoxBeforeSetModelDelegate)Delegator.Remove(_ListBoxBeforeSetModelDelegate, value);
			}
		}
		
		private ListBoxAfterSetModelDelegate _ListBoxAfterSetModelDelegate;
		protected void TriggerAfterSetModel() {
			if (_ListBoxAfterSetModelDelegate != null) {
				_ListBoxAfterSetModelDelegate();
			}
		}
		
		public event ListBoxAfterSetModelDelegate AfterSetModel {
			add {
				_ListBoxAfterSetModelDelegate = (ListBoxAfterSetModelDelegate)Delegator.Add(_ListBoxAfterSetModelDelegate, value);
			}
			remove {
				_ListBoxAfterSetModelDelegate = (ListBoxAfterSetModelDelegate)Delegator.Remove(_ListBoxAfterSetModelDelegate, value);
			}
		}

		private ListBoxRowHeightChangedDelegate _ListBoxRowHeightChangedDelegate;
		protected void TriggerRowHeightChanged() {
			if (_ListBoxRowHeightChangedDelegate != null) {
				_ListBoxRowHeightChangedDelegate();
			}
		}
		
		public event ListBoxRowHeightChangedDelegate RowHeightChanged {
			add {
				_ListBoxRowHeightChangedDelegate = (ListBoxRowHeightChangedDelegate)Delegator.Add(_ListBoxRowHeightChangedDelegate, value);
			}
			remove {
				_ListBoxRowHeightChangedDelegate = (ListBoxRowHeightChangedDelegate)Delegator.Remove(_ListBoxRowHeightChangedDelegate, value);
			}
		}
		
		/// <summary>
		/// Explicit interface members that expose the children, the refresher and the focuser to
		/// code working through those interfaces.
		/// </summary>
		Children IChildren.Children { 
			get {
				return _Children;
			}
		}
		
		ListBoxSelectionChangeRefresher IListBoxSelectionChangeRefresher.Refresher {
			get {
				return _SelectionChangeRefresher;
			}
		}
		
		Focuser IFocuser.Focuser {
			get {
				return _Focuser;
			}
		}
	}
}
