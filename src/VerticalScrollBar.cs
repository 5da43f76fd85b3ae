/*
 * Vertical scroll bar control built from an up button, a down button and a draggable thumb, each
 * parented to this control. A ScrollingModel computes the geometry from the bar height and a
 * virtual content height. Every input path updates the model first, then copies the model's thumb
 * position, length and visibility onto the thumb, and then raises ScrollPositionChanged, some
 * paths only while the bar is visible. The input paths are the arrow buttons, clicks on the track,
 * which an AutoScroller repeats while the mouse is held, thumb drags through IScroll, and the
 * ScrollTo methods.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class VerticalScrollBar : Control, IChildren, IScroll
	{
		private ScrollingModel _ScrollingModel;
		private ScrollBarStyle _Style;

		private ScrollUpButton _TopButton;
		private ScrollDownButton _BottomButton;
		private VerticalScrollThumb _Thumb;

		/// <summary>
		/// Content height in virtual units. It stays 0 until VirtualHeight is set, and every
		/// recalibration uses it.
		/// </summary>
		private int _VirtualHeight;

		private ScrollCycle _ScrollCycle;
		private ScrollPositionChangedDelegate _ScrollPositionChangedDelegate;

		/// <summary>
		/// When set, SizeChanged does nothing, and recalibration happens only through Resized or
		/// the property setters.
		/// </summary>
		private bool _HasSizeController;
		/// <summary>
		/// Makes SizeChanged skip the width change made by InitializeWidth in the constructor.
		/// </summary>
		private bool _InitializingWidth;

		private AutoScroller _AutoScroller;
		/// <summary>
		/// These flags record the direction chosen at mouse-down, so each AutoScroller tick keeps
		/// paging the same way until MouseUp clears both.
		/// </summary>
		private bool _ScrollLargeChangeUp;
		private bool _ScrollLargeChangeDown;

		private Children _Children;

		public VerticalScrollBar()
		{
			Clicker.Enabled = true;

			_Children = new Children(this);
			
			_Style = new NormalScrollBarStyle();
			_ScrollingModel = new SmoothScrollingModel();
			
			_TopButton = new ScrollUpButton();
			_TopButton.Parent = this;
			_TopButton.Scroll += new ScrollDelegate(TopButtonClickHandler);

			_BottomButton = new ScrollDownButton();
			_BottomButton.Parent = this;
			_BottomButton.Scroll += new ScrollDelegate(BottomButtonClickHandler);

			_Thumb = new VerticalScrollThumb();
			_Thumb.Parent = this;
			_Thumb.IScroll = this;

			_AutoScroller = new AutoScroller(new AutoScrollDelegate(AutoScrollLargeChange));

			_ScrollCycle = new ScrollCycle();

			Colorizer.Colors = new XPThemeScrollBarColors();

			InitializeWidth();
			
			AutoRefresh = true;
		}

		private void Initialize(int aVirtualHeight)
		{
			_VirtualHeight = aVirtualHeight;

			// The model is calibrated first because PositionThumb reads the thumb values that
			// calibration produces.
			_ScrollingModel.Calibrate(Bounds.Height, _VirtualHeight);
			PositionButtons();
			PositionThumb();
			
			if (Visible)
			{
				TriggerScrollPositionChanged();
			}
		}

		private void InitializeWidth()
		{
			_InitializingWidth = true;
			// The finally block clears the flag even if setting the width throws.
			try
			{
				Bounds.Width = _Style.ScrollBarThickness;
			}
			finally
			{
				_InitializingWidth = false;
			}
		}
		
		/// <summary>
		/// Does the same work as SizeChanged but without its guards, so an owner that has set
		/// HasSizeController can recalibrate by calling this.
		/// </summary>
		public void Resized()
		{
			_ScrollingModel.Calibrate(Bounds.Height, _VirtualHeight);
			PositionButtons();
			PositionThumb();
			TriggerScrollPositionChanged();
		}

		private void TopButtonClickHandler(ScrollButton aScrollButton)
		{
			if (!_ScrollingModel.ThumbAtTop)
			{
				_ScrollingModel.ScrollUp(ScrollChangeType.SmallChange);
				PositionThumb();
				TriggerScrollPositionChanged();
			}
			Refresh();
		}
		
		private void BottomButtonClickHandler(ScrollButton aScrollButton)
		{
			if (!_ScrollingModel.ThumbAtBottom)
			{
				_ScrollingModel.ScrollDown(ScrollChangeType.SmallChange);
				PositionThumb();
				TriggerScrollPositionChanged();
			}
			Refresh();

		}

		private void PositionButtons()
		{
			_TopButton.Bounds.Size = new Size(_Style.ArrowButtonThickness, _Style.ArrowButtonLength);
			_BottomButton.Bounds.Size = new Size(_Style.ArrowButtonThickness, _Style.ArrowButtonLength);

			_TopButton.Bounds.Top = 0;
			_BottomButton.Bounds.Top = Bounds.Height - _BottomButton.Bounds.Height;

			// The bottom button is kept at least two stop thicknesses plus 4 pixels below the top
			// button. With the Normal style in a 30-pixel bar, its top would be 16 but is moved to
			// 14 + 6 + 4 = 24, so it reaches 38, below the bar's height.
			int TopOfBottomButtonMustBeBelow = _TopButton.Bounds.Bottom + _Style.StopThickness * 2 + 4;
			if (_BottomButton.Bounds.Top < TopOfBottomButtonMustBeBelow)
			{
				_BottomButton.Bounds.Top = TopOfBottomButtonMustBeBelow;
			}

			// The thumb is aligned to the right edge. In the Normal style its left is 16 - 15 = 1.
			_Thumb.Bounds.Left = Bounds.Width - _Style.ThumbThickness;
			_Thumb.Bounds.Width = _Style.ThumbThickness;
		}

		private void PositionThumb()
		{
			_Thumb.Bounds.Top = _ScrollingModel.ThumbPosition;
			_Thumb.Bounds.Height = _ScrollingModel.ThumbLength;
			_Thumb.Visible = _ScrollingModel.ThumbVisible;
		}

		private void ScrollLargeChange()
		{
			if (_Thumb.Visible)
			{
				// A press above the thumb pages up and a press below it pages down. A press on the
				// thumb, or while the thumb is hidden, sets no flag, so the auto-repeat does
				// nothing either.
				if (MouseDownPoint.Y < _Thumb.Bounds.Top && !_ScrollingModel.ThumbAtTop)
				{
					_ScrollLargeChangeUp = true;
					LargeChangeUp();
				}
				else if (MouseDownPoint.Y > _Thumb.Bounds.Bottom && !_ScrollingModel.ThumbAtBottom)
				{
					_ScrollLargeChangeDown = true;
					LargeChangeDown();
				}
			}
		}
		
		private void AutoScrollLargeChange()
		{
			if (_ScrollLargeChangeUp)
			{
				LargeChangeUp();
			}
			else if (_ScrollLargeChangeDown)
			{
				LargeChangeDown();
			}
		}
		
		private void LargeChangeUp()
		{
			_ScrollingModel.ScrollUp(ScrollChangeType.LargeChange);
			PositionThumb();
			TriggerScrollPositionChanged();
			Refresh();
		}
		
		private void LargeChangeDown()
		{
			_ScrollingModel.ScrollDown(ScrollChangeType.LargeChange);
			PositionThumb();
			TriggerScrollPositionChanged();
			Refresh();
		}

		public override void MouseDown()
		{
			base.MouseDown ();
			
			// The auto-repeat is started and the first page is taken immediately; later pages come
			// from AutoScrollLargeChange.
			_AutoScroller.Start();

			ScrollLargeChange();
		}

		public override void MouseUp()
		{
			base.MouseUp ();
			
			_AutoScroller.Stop();

			_ScrollLargeChangeUp = false;
			_ScrollLargeChangeDown = false;			
		}
		
		public void ScrollToTop()
		{
			// Scrolling back by the current pixel position returns to the top. The event is always
			// raised, but the bar repaints only while visible.
			_ScrollingModel.Scroll(-ScrollingModel.ScrollPosition);

			PositionThumb();
			TriggerScrollPositionChanged();
			if (Visible)
			{
				Refresh();
			}
		}

		public void ScrollTo(int aVirtualScrollPosition)
		{
			_ScrollingModel.VirtualScrollPosition = aVirtualScrollPosition;

			PositionThumb();
			if (Visible)
			{
				TriggerScrollPositionChanged();
				Refresh();
			}
		}

		public void ScrollToBottom()
		{
			// The position is reset to zero first, so the forward scroll by AvailableScrollLength
			// starts from a known point.
			_ScrollingModel.Scroll(-_ScrollingModel.ScrollPosition);
			_ScrollingModel.Scroll(_ScrollingModel.AvailableScrollLength);

			PositionThumb();
			if (Visible)
			{
				TriggerScrollPositionChanged();
				Refresh();
			}
		}

		protected override void SizeChanged(Size aNewSize, Size aOldSize, Size aDelta)
		{
			if (!_HasSizeController && !_InitializingWidth)
			{
				_ScrollingModel.Calibrate(Bounds.Height, _VirtualHeight);
				PositionButtons();
				PositionThumb();
				TriggerScrollPositionChanged();
			}
		}

		public ScrollDownButton BottomButton
		{
			get
			{
				return _BottomButton;
			}
		}

		public ScrollBarColors Colors
		{
			get
			{
				return (ScrollBarColors)Colorizer.Colors;
			}
			set
			{
				Colorizer.Colors = value;
			}
		}

		public bool HasSizeController
		{
			get
			{
				return _HasSizeController;
			}
			set
			{
				_HasSizeController = value;
			}
		}

		public ScrollingModel ScrollingModel
		{
			get
			{
				return _ScrollingModel;
			}
			set
			{
				// The model is cloned, given this bar's style and recalibrated with the current
				// virtual height, so setting it before VirtualHeight calibrates with 0.
				_ScrollingModel = value.Clone();
				_ScrollingModel.Style = _Style;
				Initialize(_VirtualHeight);
				PropertyRefresher.Refresh();
			}
		}

		public ScrollBarStyle Style
		{
			get
			{
				return _Style;
			}
			set
			{
				// The setter keeps a clone but passes the caller's object to the model, the
				// buttons and the thumb, which clones it again. It does not recalibrate or resize
				// the bar, so the new measurements take effect at the next resize or the next
				// VirtualHeight or ScrollingModel set.
				_Style = value.Clone();
				_ScrollingModel.Style = value;
				_TopButton.Style = value;
				_BottomButton.Style = value;
				_Thumb.Style = value;
				PropertyRefresher.Refresh();
			}
		}

		public ScrollUpButton TopButton
		{
			get
			{
				return _TopButton;
			}
		}

		public VerticalScrollThumb Thumb
		{
			get
			{
				return _Thumb;
			}
		}

		public int VirtualHeight
		{
			get
			{
				return _VirtualHeight;
			}
			set
			{
				_VirtualHeight = value;
				Initialize(value);
				PropertyRefresher.Refresh();
			}
		}
		
		public int VirtualScrollPosition
		{
			get
			{
				return _ScrollingModel.VirtualScrollPosition;
			}
			set
			{
				_ScrollingModel.VirtualScrollPosition = value;

				PositionThumb();
				TriggerScrollPositionChanged();
				PropertyRefresher.Refresh();
			}
		}

		private void TriggerScrollPositionChanged()
		{
			if (_ScrollPositionChangedDelegate != null)
			{
				_ScrollPositionChangedDelegate();
			}
		}

		public event ScrollPositionChangedDelegate ScrollPositionChanged
		{
			add
			{
				_ScrollPositionChangedDelegate = (ScrollPositionChangedDelegate)Delegator.Add(_ScrollPositionChangedDelegate, value);
			}
			remove
			{
				_ScrollPositionChangedDelegate = (ScrollPositionChangedDelegate)Delegator.Remove(_ScrollPositionChangedDelegate, value);
			}
		}

		public ScrollCycle ScrollCycle
		{
			get
			{
				return _ScrollCycle;
			}
		}

		Children IChildren.Children
		{
			get
			{
				return _Children;
			}
		}

		void IScroll.Start()
		{
			_ScrollingModel.Start();

			_ScrollCycle.TriggerStart();
		}

		int IScroll.Scroll(int aDelta)
		{
			bool IsAtTop = _ScrollingModel.ThumbAtTop;
			bool IsAtBottom = _ScrollingModel.ThumbAtBottom;

			// Both snapshots read VirtualScrollDelta, and their difference is passed to
			// TriggerScroll together with the new value.
			int OriginalVirtualScrollPosition = _ScrollingModel.VirtualScrollDelta;

			int ActualDelta = _ScrollingModel.Scroll(aDelta);

			// No scroll notification is raised when the thumb was already at an end and still is,
			// for example when dragging further past the top.
			if (_ScrollingModel.ThumbAtTop && IsAtTop || _ScrollingModel.ThumbAtBottom && IsAtBottom)
			{
				// Do not trigger anything
			}
			else
			{
				int NewVirtualScrollPosition = _ScrollingModel.VirtualScrollDelta;

				int VirtualDelta = NewVirtualScrollPosition - OriginalVirtualScrollPosition;

				_ScrollCycle.TriggerScroll(_ScrollingModel.VirtualScrollDelta, VirtualDelta);
			}

			// This is the pixel delta the model actually applied, which the thumb adds to its top
			// at the start of the drag.
			return ActualDelta;
		}

		void IScroll.End()
		{
			_ScrollingModel.End();

			_ScrollCycle.TriggerEnd();
			
			// During a drag, only ScrollCycle reports each step, and ScrollPositionChanged fires
			// once here at the end; Cancel raises neither.
			TriggerScrollPositionChanged();
		}

		void IScroll.Cancel()
		{
			_ScrollingModel.Cancel();

			_ScrollCycle.TriggerCancel();
		}
	}
}
