/*
 * Lays out a scroll box's two scroll bars and its pan from a virtual content size. The three
 * Initialize overloads, Arrange and SetVirtualSize each run the same sequence: decide bar
 * visibility, compute the border thickness, place the bars, update the bars' virtual lengths or
 * notify them of a resize, then size the pan. The order matters because bar placement reads the
 * other bar's Visible flag and the pan's bounds subtract the visible bars, so visibility must be
 * settled before either step. The offsets and the border thickness live in fields that these steps
 * share.
 */
using System.Drawing;

namespace quavono
{
	public class ScrollBoxArranger {

		private ScrollBox _ScrollBox;
		private Pan _Pan;
		private VerticalScrollBar _VerticalScrollBar;
		private HorizontalScrollBar _HorizontalScrollBar;
		private Size _VirtualSize;
		/// <summary>
		/// Leading space reserved before the bars. The horizontal offset moves the pan and the
		/// horizontal bar right and narrows them; the vertical offset moves the pan and the
		/// vertical bar down and shortens them. Only the four-argument Initialize sets these
		/// fields. The other Initialize overloads reset them to 0, and Arrange and SetVirtualSize
		/// keep them.
		/// </summary>
		private int _HorizontalScrollBarOffset;
		private int _VerticalScrollBarOffset;
		/// <summary>
		/// Holds the style's border thickness when the box is bordered, otherwise 0. It is
		/// recomputed on every layout pass.
		/// </summary>
		private int _EffectiveBorderThickness;

		public ScrollBoxArranger(ScrollBox aScrollBox) {
			_ScrollBox = aScrollBox;
			_Pan = aScrollBox.Pan;
			_HorizontalScrollBar = _ScrollBox.HorizontalScrollBar;
			_VerticalScrollBar = _ScrollBox.VerticalScrollBar;
			_VirtualSize = Size.Empty;
		}

		/// <summary>
		/// The pan fills the box inside the border, minus the offsets and any visible bar. Example:
		/// a 200x100 box with border 2, zero offsets and a visible vertical bar 16 wide gives
		/// location (2,2), width 200-4-16=180 and height 100-4=96.
		/// </summary>
		private void CalculatePanBounds() {
			if (_Pan != null) {
				Rectangle lBounds = new Rectangle();
				lBounds.Location = new Point(_HorizontalScrollBarOffset, _VerticalScrollBarOffset);
				lBounds.Size = _ScrollBox.Bounds.Size;
				lBounds.Offset(_EffectiveBorderThickness, _EffectiveBorderThickness);
				lBounds.Width -= _HorizontalScrollBarOffset;
				lBounds.Width -= _EffectiveBorderThickness * 2;
				lBounds.Height -= _VerticalScrollBarOffset;
				lBounds.Height -= _EffectiveBorderThickness * 2;

				if (_VerticalScrollBar.Visible) {
					lBounds.Width -= _VerticalScrollBar.Bounds.Width;
				}
				if (_HorizontalScrollBar.Visible) {
					lBounds.Height -= _HorizontalScrollBar.Bounds.Height;
				}
				_Pan.Bounds.AsRectangle = lBounds;
			}
		}

		private void CalculateEffectiveBorderThickness() {
			if (_ScrollBox.Colors.Bordered) {
				_EffectiveBorderThickness = _ScrollBox.Style.BorderThickness;
			} else {
				_EffectiveBorderThickness = 0;
			}
		}

		/// <summary>
		/// The vertical bar sits against the right inner border and runs down from the vertical
		/// offset, stopping short of the horizontal bar if that bar is visible. The horizontal bar
		/// mirrors this along the bottom. Example: a 200x100 box with thickness 16, border 2, both
		/// bars visible and zero offsets puts the vertical bar at (182,2) with size 16x80 and the
		/// horizontal bar at (2,82) with size 180x16.
		/// </summary>
		private void PositionScrollBars() {
			int lVerticalX = _ScrollBox.Bounds.Width - (_ScrollBox.Style.ScrollBarThickness + _EffectiveBorderThickness);
			_VerticalScrollBar.Bounds.Location = new Point(lVerticalX, _VerticalScrollBarOffset + _EffectiveBorderThickness);
			int lVerticalHeight;
			if (_HorizontalScrollBar.Visible) {
				lVerticalHeight = _ScrollBox.Bounds.Height - _ScrollBox.Style.ScrollBarThickness;
			}
			else {
				lVerticalHeight = _ScrollBox.Bounds.Height;
			}
			_VerticalScrollBar.Bounds.Size = new Size(_ScrollBox.Style.ScrollBarThickness, lVerticalHeight - _VerticalScrollBarOffset - (_EffectiveBorderThickness * 2));

			int lHorizontalY = _ScrollBox.Bounds.Height - (_ScrollBox.Style.ScrollBarThickness + _EffectiveBorderThickness);
			_HorizontalScrollBar.Bounds.Location = new Point(_HorizontalScrollBarOffset + _EffectiveBorderThickness, lHorizontalY);
			int lHorizontalWidth;
			if (_VerticalScrollBar.Visible) {
				lHorizontalWidth = _ScrollBox.Bounds.Width - _ScrollBox.Style.ScrollBarThickness;
			}
			else {
				lHorizontalWidth = _ScrollBox.Bounds.Width;
			}
			_HorizontalScrollBar.Bounds.Size = new Size(lHorizontalWidth - _HorizontalScrollBarOffset - (_EffectiveBorderThickness * 2), _ScrollBox.Style.ScrollBarThickness);
		}

		/// <summary>
		/// Both bars start hidden and disabled. Each bar allowed by ScrollBars is then shown only
		/// when the virtual extent exceeds the full box size in its direction, and Enabled always
		/// follows Visible. The overlap pass then adds a bar when the other bar's space tips the
		/// balance.
		/// </summary>
		private void SetScrollBarVisibility(Size aVirtualSize) {

			_HorizontalScrollBar.Visible = false;
			_HorizontalScrollBar.Enabled = false;
			_VerticalScrollBar.Visible = false;
			_VerticalScrollBar.Enabled = false;

			if (_ScrollBox.ScrollBars == ScrollFlags.Both || _ScrollBox.ScrollBars == ScrollFlags.Horizontal) {
				_HorizontalScrollBar.Visible = aVirtualSize.Width > _ScrollBox.Bounds.Width;
				_HorizontalScrollBar.Enabled = _HorizontalScrollBar.Visible;
			}

			if (_ScrollBox.ScrollBars == ScrollFlags.Both || _ScrollBox.ScrollBars == ScrollFlags.Vertical) {
				_VerticalScrollBar.Visible = aVirtualSize.Height > _ScrollBox.Bounds.Height;
				_VerticalScrollBar.Enabled = _VerticalScrollBar.Visible;
			}

			SetVisibilityForVirtualSizeOverlap(aVirtualSize);

			// A hidden bar with a non-zero position is sent back to its start, so the view is not
			// left offset with no bar to move it.
			if (!_VerticalScrollBar.Visible && _VerticalScrollBar.ScrollingModel.ScrollPosition > 0) {
				_VerticalScrollBar.ScrollToTop();
			}

			if (!_HorizontalScrollBar.Visible && _HorizontalScrollBar.ScrollingModel.ScrollPosition > 0) {
				_HorizontalScrollBar.ScrollToLeft();
			}
		}

		/// <summary>
		/// Applies only when ScrollBars is Both. A visible horizontal bar takes height, so if the
		/// box exceeds the content height by less than that bar's height, the vertical bar is
		/// forced on; the width test then runs the same way. Example: box height 100, content
		/// height 90 and horizontal bar height 16 give an overlap of 10, which is less than 16, so
		/// the vertical bar is shown.
		/// </summary>
		private void SetVisibilityForVirtualSizeOverlap(Size aVirtualSize) {
			int lOverlap;
			lOverlap = _ScrollBox.Bounds.Height - aVirtualSize.Height;
			if (_HorizontalScrollBar.Visible && lOverlap < _HorizontalScrollBar.Bounds.Height && _ScrollBox.ScrollBars == ScrollFlags.Both) {
				_VerticalScrollBar.Visible = true;
				_VerticalScrollBar.Enabled = true;
			}

			lOverlap = _ScrollBox.Bounds.Width - aVirtualSize.Width;
			if (_VerticalScrollBar.Visible && lOverlap < _VerticalScrollBar.Bounds.Width && _ScrollBox.ScrollBars == ScrollFlags.Both) {
				_HorizontalScrollBar.Visible = true;
				_HorizontalScrollBar.Enabled = true;
			}
		}

		/// <summary>
		/// Resets both bars to virtual position 0 and clears the offsets. The virtual lengths are
		/// set after PositionScrollBars has given the bars their final size.
		/// </summary>
		public void Initialize(Size aVirtualSize) {

			_VirtualSize = aVirtualSize;

			_HorizontalScrollBarOffset = 0;
			_VerticalScrollBarOffset = 0;

			_HorizontalScrollBar.VirtualScrollPosition = 0;
			_VerticalScrollBar.VirtualScrollPosition = 0;

			SetScrollBarVisibility(aVirtualSize);

			CalculateEffectiveBorderThickness();

			PositionScrollBars();

			_HorizontalScrollBar.VirtualWidth = aVirtualSize.Width;
			_VerticalScrollBar.VirtualHeight = aVirtualSize.Height;

			CalculatePanBounds();
		}

		/// <summary>
		/// Restores a given scroll position. The position is applied only after the new virtual
		/// lengths have been set on the bars.
		/// </summary>
		public void Initialize(Size aVirtualSize, Point aVirtualScrollPosition) {

			_VirtualSize = aVirtualSize;

			_HorizontalScrollBarOffset = 0;
			_VerticalScrollBarOffset = 0;

			SetScrollBarVisibility(aVirtualSize);

			CalculateEffectiveBorderThickness();

			PositionScrollBars();

			_HorizontalScrollBar.VirtualWidth = aVirtualSize.Width;
			_VerticalScrollBar.VirtualHeight = aVirtualSize.Height;

			_HorizontalScrollBar.VirtualScrollPosition = aVirtualScrollPosition.X;
			_VerticalScrollBar.VirtualScrollPosition = aVirtualScrollPosition.Y;

			CalculatePanBounds();
		}

		/// <summary>
		/// Also sets the leading offsets read by PositionScrollBars and CalculatePanBounds. Later
		/// Arrange and SetVirtualSize calls keep these offsets.
		/// </summary>
		public void Initialize(Size aVirtualSize, Point aVirtualScrollPosition, int aHorizontalOffset, int aVerticalOffset) {

			_VirtualSize = aVirtualSize;

			_HorizontalScrollBarOffset = aHorizontalOffset;
			_VerticalScrollBarOffset = aVerticalOffset;

			SetScrollBarVisibility(aVirtualSize);

			CalculateEffectiveBorderThickness();

			PositionScrollBars();

			_HorizontalScrollBar.VirtualWidth = _VirtualSize.Width;
			_VerticalScrollBar.VirtualHeight = _VirtualSize.Height;

			_HorizontalScrollBar.VirtualScrollPosition = aVirtualScrollPosition.X;
			_VerticalScrollBar.VirtualScrollPosition = aVirtualScrollPosition.Y;

			CalculatePanBounds();
		}

		/// <summary>
		/// Redoes the layout with the stored virtual size and offsets. Instead of receiving new
		/// virtual lengths, the bars get a Resized call.
		/// </summary>
		public void Arrange() {

			SetScrollBarVisibility(_VirtualSize);

			CalculateEffectiveBorderThickness();

			PositionScrollBars();

			_HorizontalScrollBar.Resized();
			_VerticalScrollBar.Resized();

			CalculatePanBounds();
		}

		/// <summary>
		/// Keeps the offsets and does not reset the scroll positions here. SetScrollBarVisibility
		/// still rewinds any bar that becomes hidden.
		/// </summary>
		public void SetVirtualSize(Size aSize) {

			_VirtualSize = aSize;

			SetScrollBarVisibility(aSize);

			CalculateEffectiveBorderThickness();

			PositionScrollBars();

			_HorizontalScrollBar.VirtualWidth = _VirtualSize.Width;
			_VerticalScrollBar.VirtualHeight = _VirtualSize.Height;

			CalculatePanBounds();
		}

		public int EffectiveBorderThickness {
			get {
				return _EffectiveBorderThickness;
			}
		}

		/// <summary>
		/// Reads and writes both bars' virtual positions as one point, X from the horizontal bar
		/// and Y from the vertical bar. No relayout happens.
		/// </summary>
		public Point VirtualScrollPosition {
			get {
				return new Point(_HorizontalScrollBar.VirtualScrollPosition, _VerticalScrollBar.VirtualScrollPosition);
			}
			set {
				_HorizontalScrollBar.VirtualScrollPosition = value.X;
				_VerticalScrollBar.VirtualScrollPosition = value.Y;
			}
		}

		public Size VirtualSize {
			get {
				return _VirtualSize;
			}
		}

	}
}
