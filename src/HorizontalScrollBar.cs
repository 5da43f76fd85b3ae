/*
 * Horizontal scroll bar control built from a left button, a right button and a draggable thumb
 * over a ScrollingModel. Any change of width, virtual width or model runs the model's Calibrate;
 * PositionButtons and PositionThumb then copy the results onto the children, and
 * TriggerScrollPositionChanged tells listeners. Button clicks step by a small change, while
 * pressing the runner beside the thumb steps by a large change that the AutoScroller repeats until
 * MouseUp. Thumb drags arrive through the IScroll members as Start, one Scroll per move, then End
 * or Cancel, each forwarded to the model and to ScrollCycle.
 */
using System.Drawing;

namespace quavono
{
	public class HorizontalScrollBar : Control, IChildren, IScroll
	{
		private ScrollingModel _ScrollingModel;
		private ScrollBarStyle _Style;

		private ScrollLeftButton _LeftButton;
		private ScrollRightButton _RightButton;
		private HorizontalScrollThumb _Thumb;
		
		private int _VirtualWidth;
		
		private ScrollCycle _ScrollCycle;
		ScrollPositionChangedDelegate _ScrollPositionChangedDelegate;
		
		/// <summary>
		/// When set, SizeChanged skips recalibration and layout, leaving Resized as the way to
		/// recalibrate after a size change.
		/// </summary>
		private bool _HasSizeController;
		/// <summary>
		/// True only while InitializeHeight sets the height, so that height change does not trigger
		/// calibration through SizeChanged.
		/// </summary>
		private bool _InitializingHeight;

		private AutoScroller _AutoScroller;

		/// <summary>
		/// Direction of the large step chosen on mouse-down; AutoScrollLargeChange repeats it and
		/// MouseUp clears both.
		/// </summary>
		private bool _ScrollLargeChangeLeft;
		private bool _ScrollLargeChangeRight;

		private Children _Children;

		public HorizontalScrollBar()
		{
			this.Clicker.Enabled = true;
			
			_Children = new Children(this);
					
			_Style = new NormalScrollBarStyle();
			_ScrollingModel = new SmoothScrollingModel();
			
			_LeftButton = new ScrollLeftButton();
			_LeftButton.Parent = this;
			_LeftButton.Scroll += new ScrollDelegate(LeftButtonScrollHandler);
			
			_RightButton = new ScrollRightButton();
			_RightButton.Parent = this;
			_RightButton.Scroll += new ScrollDelegate(RightButtonScrollHandler);
			
			_Thumb = new HorizontalScrollThumb();
			_Thumb.Parent = this;
			_Thumb.IScroll = this;
			
			_ScrollCycle = new ScrollCycle();
			
			_AutoScroller = new AutoScroller(new AutoScrollDelegate(AutoScrollLargeChange));
			
			Colorizer.Colors = new XPThemeScrollBarColors();
			
			InitializeHeight();

			this.AutoRefresh = true;
		}

		private void InitializeHeight()
		{
			_InitializingHeight = true;
			try
			{
				// The finally clears the flag even if setting the height throws, so later size
				// changes are not ignored.
				Bounds.Height = _Style.ScrollBarThickness;
			}
			finally
			{
				_InitializingHeight = false;
			}
		}

		private void Initialize(int aVirtualWidth)
		{
			_VirtualWidth = aVirtualWidth;
			_ScrollingModel.Calibrate(Bounds.Width, _VirtualWidth);
			
			PositionButtons();
			PositionThumb();
			
			// Listeners hear about the new position only while the bar is shown.
			if (this.Visible)
			{
				TriggerScrollPositionChanged();
			}
		}
		
		public void Resized()
		{
			_ScrollingModel.Calibrate(Bounds.Width, _VirtualWidth);
			
			PositionButtons();
			PositionThumb();
			
			TriggerScrollPositionChanged();
			// Auto-Refresh will call Refresh().
		}
		
		private void PositionButtons()
		{
			// Set Button Size.
			_LeftButton.Bounds.Size = new Size(_Style.ArrowButtonLength, _Style.ArrowButtonThickness);
			_RightButton.Bounds.Size = new Size(_Style.ArrowButtonLength, _Style.ArrowButtonThickness);
			
			// Set Button Location.
			_LeftButton.Bounds.Left = 0;
			_RightButton.Bounds.Left = Bounds.Width - _RightButton.Bounds.Width;
			
			// Check Left / Right in case of Very Little Space.
			int lMinimumRightLeft = _LeftButton.Bounds.Right + _Style.StopThickness * 2 + 4;
			if (_RightButton.Bounds.Left < lMinimumRightLeft)
			{
				_RightButton.Bounds.Left = lMinimumRightLeft;
			}
			
			// Thumb Vertical Location (Horizontal will be positioned in PositionThumb()).
			_Thumb.Bounds.Top = Bounds.Height - _Style.ThumbThickness;
			// The thumb sits flush with the bottom edge at ThumbThickness height, so a thinner
			// thumb leaves a gap above it.
			_Thumb.Bounds.Height = _Style.ThumbThickness;
		}
				
		private void PositionThumb()
		{
			// Set Thumb Location & Length.
			_Thumb.Bounds.Left = _ScrollingModel.ThumbPosition;
			_Thumb.Bounds.Width = _ScrollingModel.ThumbLength;
			
			// Hide Thumb if overshadowed by Arrow Buttons.
			_Thumb.Visible = _ScrollingModel.ThumbVisible;			
		}

		private void LeftButtonScrollHandler(ScrollButton aScrollButton)
		{
			// At the left end no step is taken and no event fires, but the bar is still refreshed.
			if (!_ScrollingModel.ThumbAtLeft)
			{
				_ScrollingModel.ScrollLeft(ScrollChangeType.SmallChange);
				PositionThumb();
				TriggerScrollPositionChanged();
			}
			
			Refresh();
		}
		
		private void RightButtonScrollHandler(ScrollButton aScrollButton)
		{
			if (!_ScrollingModel.ThumbAtRight)
			{
				_ScrollingModel.ScrollRight(ScrollChangeType.SmallChange);
				PositionThumb();
				TriggerScrollPositionChanged();
			}

			Refresh();
		}
		
		private void ScrollLargeChange()
		{
			if (_Thumb.Visible)
			{
				// A press left of the thumb steps left and one right of it steps right; a press on
				// the thumb, or with the thumb hidden, does nothing. A flag is set only when a
				// step is taken, so the AutoScroller repeats only real steps.
				if ((MouseDownPoint.X < _Thumb.Bounds.Left) && !_ScrollingModel.ThumbAtLeft)
				{
					_ScrollLargeChangeLeft = true;
					LargeChangeLeft();
				}
				else if ((MouseDownPoint.X > _Thumb.Bounds.Right) && !_ScrollingModel.ThumbAtRight)
				{
					_ScrollLargeChangeRight = true;
					LargeChangeRight();				
				}
			}
		}
		
		private void AutoScrollLargeChange()
		{
			// Called by the AutoScroller while the mouse is held; with neither flag set it does
			// nothing.
			if (_ScrollLargeChangeLeft)
			{	
				LargeChangeLeft();
			}
			else if (_ScrollLargeChangeRight)
			{
				LargeChangeRight();
			}
		}
		
		private void LargeChangeLeft()
		{
			_ScrollingModel.ScrollLeft(ScrollChangeType.LargeChange);
			PositionThumb();
			TriggerScrollPositionChanged();
			Refresh();
		}
		
		private void LargeChangeRight()
		{
			_ScrollingModel.ScrollRight(ScrollChangeType.LargeChange);
			PositionThumb();
			TriggerScrollPositionChanged();
			Refresh();
		}

		public override void MouseDown()
		{
			base.MouseDown();
			
			// Already Refreshed once inside.
			
			_AutoScroller.Start();
			// The first step happens at once on the press, after the AutoScroller has been
			// started.
			ScrollLargeChange();
		}

		public override void MouseUp()
		{
			base.MouseUp();
			
			// Already Refreshed once inside.
			
			_AutoScroller.Stop();
			// Cleared so AutoScrollLargeChange does nothing until the next press picks a
			// direction.
			_ScrollLargeChangeLeft = false;
			_ScrollLargeChangeRight = false;
		}

		public void ScrollToLeft()
		{
			// Scrolling by minus the current pixel position brings it to 0.
			_ScrollingModel.Scroll(-ScrollingModel.ScrollPosition);
			PositionThumb();
			
			if (Visible)
			{
				TriggerScrollPositionChanged();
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
		
		public void ScrollToRight()
		{
			// Goes to 0 first, then moves by the whole available length to reach the far end.
			// Unlike ScrollToLeft, the change event fires even while the bar is hidden; only the
			// repaint waits on visibility.
			_ScrollingModel.Scroll(-_ScrollingModel.ScrollPosition);
			_ScrollingModel.Scroll(_ScrollingModel.AvailableScrollLength);
			PositionThumb();
			TriggerScrollPositionChanged();

			if (Visible)
			{			
				Refresh();
			}
		}

		protected override void SizeChanged(Size aNewSize, Size aOldSize, Size aDelta)
		{
			// Cannot handle SizeChanged if SizeController is set; the owner arranges the scroll bar then.
			if (!_HasSizeController && !_InitializingHeight)
			{
				_ScrollingModel.Calibrate(Bounds.Width, _VirtualWidth);
				PositionButtons();
				PositionThumb();
				TriggerScrollPositionChanged();
				// Auto-Refresh will call Refresh().
			}
		}

		public ScrollBarColors Colors
		{
			get
			{
				return (ScrollBarColors) Colorizer.Colors;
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
			
		public ScrollRightButton RightButton
		{
			get
			{
				return _RightButton;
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
				// The model is cloned so the caller's instance is not shared, then given this
				// bar's style and recalibrated against the current width and virtual width.
				_ScrollingModel = value.Clone();
				
				// Replace Style with mine.
				_ScrollingModel.Style = _Style;

				// ScrollingModel is changed, so call an Initialize.
				Initialize(_VirtualWidth);
				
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
				// Only this bar stores a clone; the model, buttons and thumb receive the passed
				// value, and the thumb clones it itself. The bar's height stays as it is.
				_Style = value.Clone();

				// Sync ArrowButtonLength, RunnerThickness, StopThickness, ThumbThickness between ScrollingModel & Thickness when this is changed.
				_ScrollingModel.Style = value;
				
				_LeftButton.Style = value;
				_RightButton.Style = value;
				_Thumb.Style = value;
				
				// Do not call InitalizeHeight() here.
			
				PropertyRefresher.Refresh();
			}
		}

		public ScrollLeftButton LeftButton
		{
			get
			{
				return _LeftButton;
			}
		}
		
		public HorizontalScrollThumb Thumb
		{
			get
			{
				return _Thumb;
			}
		}

		public int VirtualWidth
		{
			get
			{
				return _VirtualWidth;
			}
			set
			{
				// Manually set from external.
				_VirtualWidth = value;
				Initialize(_VirtualWidth);
				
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
				// Manually set from external.
				_ScrollingModel.VirtualScrollPosition = value;
				PositionThumb();
				TriggerScrollPositionChanged();
				// Auto-Refresh will call Refresh().
				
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
				// Delegator combines handlers into the single field that
				// TriggerScrollPositionChanged invokes.
				_ScrollPositionChangedDelegate = (ScrollPositionChangedDelegate) Delegator.Add(_ScrollPositionChangedDelegate, value);
			}
			remove
			{
				_ScrollPositionChangedDelegate = (ScrollPositionChangedDelegate) Delegator.Remove(_ScrollPositionChangedDelegate, value);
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
			// State from before the move, so the cycle is skipped when the thumb was already
			// pinned at an end and stays there.
			bool lOldIsThumbAtLeft = _ScrollingModel.ThumbAtLeft;
			bool lOldIsThumbAtRight = _ScrollingModel.ThumbAtRight;
			int lOldVirtualScrollDelta = _ScrollingModel.VirtualScrollDelta;
			
			// The accepted delta is returned to the thumb, which adds it to its left edge from the
			// start of the drag.
			int lAcceptedDelta = _ScrollingModel.Scroll(aDelta);
			
			// Will it respond to actual delta change?
			if (!_ScrollingModel.ThumbAtLeft || !lOldIsThumbAtLeft)
			{
				if (!_ScrollingModel.ThumbAtRight || !lOldIsThumbAtRight)
				{
					// The variable is reused for the step since the previous call: a total delta
					// going from 40 to 55 passes 55 and 15 to the cycle.
					lOldVirtualScrollDelta = _ScrollingModel.VirtualScrollDelta - lOldVirtualScrollDelta;
					
					// Let ScrollCycle handle it.
					_ScrollCycle.TriggerScroll(_ScrollingModel.VirtualScrollDelta, lOldVirtualScrollDelta);
				}
			}
			
			return lAcceptedDelta;
		}
		
		void IScroll.End()
		{
			_ScrollingModel.End();
			_ScrollCycle.TriggerEnd();
			
			// No VirtualScrollPosition change when ScolPosition == VirtualScrollPosition for SmoothScrollModel,
			// but we cannot tell what the scroll model will be
			// so always call changed.
			TriggerScrollPositionChanged();
		}
		
		void IScroll.Cancel()
		{
			// Unlike End, cancelling fires no position-changed event.
			_ScrollingModel.Cancel();
			_ScrollCycle.TriggerCancel();
		}
	}
}
