using System;
using System.Drawing;

namespace quavono
{
	public class ListView : Control, IChildren, 
		IFocuser, IListViewSelectionChangeRefresher
	{
		private AnchorLink _AnchorLink;
		private Children _Children;
		private ListViewModel _Model;
		private ListViewController _Controller;
		private ListViewSelectionModel _ListViewSelectionModel;
		private Focuser _Focuser;
		private ListViewSelectionChangeRefresher _SelectionChangeRefresher;

		private ListViewBeforeSetModelDelegate _BeforeSetModelDelegate;
		private ListViewAfterSetModelDelegate _AfterSetModelDelegate;

		public ListView()
		{
			// The order matters: the selection model needs _Controller, and Arrange runs last,
			// once the colors are set.
			Bounds.Size = new Size(TackleBox.Sizes.ListViewWidth, TackleBox.Sizes.ListViewHeight);
			AutoRefresh = true;
			_AnchorLink = new AnchorLink(this);
			_Children = new Children(this);
			_Focuser = new ControlFocuser(this);
			_Focuser.FocusController = new ListViewFocusController(this);
			_Controller = new ListViewController(this);
			_ListViewSelectionModel = 
				new ListViewSelectionModel(this, _Controller.SelectionModel);
			Colorizer.Colors = new XPThemeListViewColors(); 
			Colors.ShowBorderChanged += 
				new ColorsShowChangedDelegate(ColorsShowBorderChangedHandler);
			_SelectionChangeRefresher = new ListViewSelectionChangeRefresher(this);
			_Controller.Arrange(Colors.Bordered);
		}

		private void ColorsShowBorderChangedHandler(bool aNewShowBorder, bool aOldShowBorder)
		{
			_Controller.Arrange(aNewShowBorder);
			Refresh();
		}

		/// <summary>
		/// Clears the hot control after scrolling, because the row under the pointer has moved.
		/// </summary>
		private void RefreshForScroll()
		{
			_Controller.ScrollBox.VerticalScrollBar.Refresh();

			// clear the hot control if it is a child of the pan
			if(Form != null && Form.HotControlSelector.HotControl != null &&
				Form.HotControlSelector.HotControl.Parent == _Controller.ScrollBox.Pan)
			{
				Form.HotControlSelector.HotControl = null;
			}
		}

		/// <summary>
		/// Scrolls so that the row bound to the data is at the top of the visible portion.
		/// </summary>
		/// <param name="aRowData">The data bound to the desired row.</param>
		public void ScrollToRow(object aRowData)
		{
			MatrixRow matrixRow = _Controller.Matrix.Rows[aRowData];
			// The row offset is index × RowHeight. For example, row 3 with RowHeight 18 gives 54.
			int virtualScrollPosition = matrixRow.Index * _Controller.Matrix.RowHeight;
			_Controller.ScrollBox.VerticalScrollBar.VirtualScrollPosition = virtualScrollPosition;
			RefreshForScroll();
		}

		/// <summary>
		/// Scrolls so that the row at the int index is at the top of the visible portion.
		/// </summary>
		/// <param name="aRowIndex">The index of the row.</param>
		public void ScrollToRow(int aRowIndex)
		{
			int virtualScrollPosition = aRowIndex * _Controller.Matrix.RowHeight;
			_Controller.ScrollBox.VerticalScrollBar.VirtualScrollPosition = virtualScrollPosition;
			RefreshForScroll();
		}

		/// <summary>
		/// Scrolls until the row associated with the DataRow instance
		/// is visible. If the row is partially exposed at the top,
		/// then the row is scrolled to the top. That is, the top of
		/// the row is active, so it is as if it must remain visible.
		/// </summary>
		/// <param name="aRowData">The data bound to the desired row.</param>
		public void ScrollUntilRowVisible(object aRowData)
		{
			MatrixRow matrixRow = _Controller.Matrix.Rows[aRowData];
			Rectangle matrixRowBox = matrixRow.FirstCell.CalculatedBounds.PanScrolled.AsRectangle;
			int topDelta = matrixRowBox.Top;
			int bottomDelta = matrixRowBox.Bottom;

			// topDelta is the row's top relative to the visible pan. A negative value means the
			// row is cut off above, so scroll up just far enough.
			if(topDelta < 0)
			{
				_Controller.ScrollBox.VerticalScrollBar.VirtualScrollPosition += topDelta;
				RefreshForScroll();
			}
			else if(bottomDelta >= _Controller.ScrollBox.Pan.Bounds.Height)
			{
				_Controller.ScrollBox.VerticalScrollBar.VirtualScrollPosition += 
					bottomDelta - _Controller.ScrollBox.Pan.Bounds.Height;;
				RefreshForScroll();
			}
		}

		/// <summary>
		/// Scrolls until the row associated with the DataRow instance
		/// is visible. If the row is partially exposed at the top,
		/// then the row is scrolled to the top. That is, the top of
		/// the row is active, so it is as if it must remain visible.
		/// </summary>
		/// <param name="aRowIndex">The desired row index.</param>
		public void ScrollUntilRowVisible(int aRowIndex)
		{
			MatrixRow matrixRow = _Controller.Matrix.Rows[aRowIndex];
			Rectangle matrixRowBox = matrixRow.FirstCell.CalculatedBounds.PanScrolled.AsRectangle;
			int topDelta = matrixRowBox.Top;
			int bottomDelta = matrixRowBox.Bottom;

			if(topDelta < 0)
			{
				_Controller.ScrollBox.VerticalScrollBar.VirtualScrollPosition += topDelta;
				RefreshForScroll();
			}
			else if(bottomDelta >= _Controller.ScrollBox.Pan.Bounds.Height)
			{
				_Controller.ScrollBox.VerticalScrollBar.VirtualScrollPosition += 
					bottomDelta - _Controller.ScrollBox.Pan.Bounds.Height;;
				RefreshForScroll();
			}
		}

		/// <summary>
		/// Scrolls to the indicated column.
		/// </summary>
		/// <param name="aListViewColumn">The desired column.</param>
		public void ScrollToColumn(ListViewColumn aListViewColumn)
		{
			MatrixColumn matrixColumn = _Controller.Matrix.Columns[aListViewColumn.Name];
			_Controller.ScrollBox.HorizontalScrollBar.VirtualScrollPosition
				= matrixColumn.Left;
			_Controller.ScrollBox.HorizontalScrollBar.Refresh();
		}

		/// <summary>
		/// Scrolls to the indicated column.
		/// </summary>
		/// <param name="aColumnIndex">The desired column index.</param>
		public void ScrollToColumn(int aColumnIndex)
		{
			MatrixColumn matrixColumn = _Controller.Matrix.Columns[aColumnIndex];
			_Controller.ScrollBox.HorizontalScrollBar.VirtualScrollPosition 
				= matrixColumn.Left;
			_Controller.ScrollBox.HorizontalScrollBar.Refresh();
		}

		public bool AllowSort
		{
			get
			{
				return _Controller.ColumnHeader.AllowSort;
			}
			set
			{
				_Controller.ColumnHeader.AllowSort = value;
			}
		}

		public ListViewColors Colors
		{
			get
			{
				return (ListViewColors)Colorizer.Colors;
			}
			set
			{
				// Moves the border handler from the old colors to the new ones, so the old colors
				// stop triggering Arrange.
				Colors.ShowBorderChanged -= new ColorsShowChangedDelegate(ColorsShowBorderChangedHandler);
				Colorizer.Colors = value;
				Colors.ShowBorderChanged += new ColorsShowChangedDelegate(ColorsShowBorderChangedHandler);
			}
		}

		public ListViewController Controller
		{
			get
			{
				return _Controller;
			}
		}

		public Focuser Focuser
		{
			get
			{
				return _Focuser;
			}
		}

		public ListViewModel Model
		{
			get
			{
				return _Model;
			}
			set
			{
				// BeforeSetModel handlers still see the old model, and AfterSetModel handlers see
				// the new one.
				TriggerBeforeSetModel();
				_Model = value;
				TriggerAfterSetModel();
			}
		}

		public ListViewSelectionModel SelectionModel
		{
			get
			{
				return _ListViewSelectionModel;
			}
		}

		public bool ShowHotRow
		{
			get
			{
				return _Controller.ShowHotRow;
			}
			set
			{
				_Controller.ShowHotRow = value;
			}
		}

		public bool ShowIcons
		{
			get
			{
				return _Controller.ShowIcons;
			}
			set
			{
				_Controller.ShowIcons = value;
			}
		}

		public Shifter Shifter
		{
			get
			{
				return _AnchorLink.Shifter;
			}
		}

		public Stretcher Stretcher
		{
			get
			{
				return _AnchorLink.Stretcher;
			}
		}

		protected void TriggerBeforeSetModel()
		{
			if(_BeforeSetModelDelegate != null)
			{
				_BeforeSetModelDelegate();
			}
		}

		public event ListViewBeforeSetModelDelegate BeforeSetModel
		{
			add
			{
				_BeforeSetModelDelegate =
					(ListViewBeforeSetModelDelegate)Delegator.Add(_BeforeSetModelDelegate, value);
			}
			remove
			{
				_BeforeSetModelDelegate =
					(ListViewBeforeSetModelDelegate)Delegator.Remove(_BeforeSetModelDelegate, value);
			}
		}

		protected void TriggerAfterSetModel()
		{
			if(_AfterSetModelDelegate != null)
			{
				_AfterSetModelDelegate();
			}
		}

		public event ListViewAfterSetModelDelegate AfterSetModel
		{
			add
			{
				_AfterSetModelDelegate =
					(ListViewAfterSetModelDelegate)Delegator.Add(_AfterSetModelDelegate, value);
			}
			remove
			{
				_AfterSetModelDelegate =
					(ListViewAfterSetModelDelegate)Delegator.Remove(_AfterSetModelDelegate, value);
			}
		}

		Children IChildren.Children
		{
			get
			{
				return _Children;
			}
		}

		Focuser IFocuser.Focuser
		{
			get
			{
				return _Focuser;
			}
		}

		ListViewSelectionChangeRefresher IListViewSelectionChangeRefresher.Refresher
		{
			get
			{
				return _SelectionChangeRefresher;
			}
		}
	}
}
