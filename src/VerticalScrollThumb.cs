/*
 * Draggable thumb that passes its drag cycle to an IScroll owner. At drag start it records the
 * current top and calls Start. On each drag step it passes the vertical pixel offset to Scroll and
 * places itself at the recorded top plus the delta the owner accepted. End and cancel call End or
 * Cancel. With no IScroll set, the thumb stays still, but the parent still repaints.
 */
using System.Drawing;

namespace quavono
{
	public class VerticalScrollThumb : Control
	{
		private int _OriginalTop;
		private IScroll _IScroll;
		
		private ScrollBarStyle _Style;
		
		public VerticalScrollThumb()
		{
			Dragger.Enabled = true;

			Dragger.Cycle.Start += new DragCycleStartDelegate(DragCycleStartHandler);
			Dragger.Cycle.Drag += new DragCycleDragDelegate(DragCycleDragHandler);
			Dragger.Cycle.End += new DragCycleEndDelegate(DragCycleEndHandler);
			Dragger.Cycle.Cancel += new DragCycleCancelDelegate(DragCycleCancelHandler);
			
			Colorizer.Colors = new XPThemeScrollThumbColors();
			
			_Style = new NormalScrollBarStyle();
		}
		
		private void DragCycleStartHandler()
		{
			_OriginalTop = Bounds.Top;
			
			if (_IScroll != null)
			{
				_IScroll.Start();
			}
		}
		
		private void DragCycleDragHandler(Point aDragDelta)
		{
			if (_IScroll != null)
			{
				int ActualDelta = _IScroll.Scroll(aDragDelta.Y);
			
				// The accepted delta is added to the top recorded at drag start, not to the
				// current top. An original top of 40 with 25 accepted gives 65.
				Bounds.Top = _OriginalTop + ActualDelta;
			}
			
			Parent.Refresh();
		}
		
		private void DragCycleEndHandler()
		{
			if (_IScroll != null)
			{
				_IScroll.End();
			}
			
			Parent.Refresh();
		}
		
		private void DragCycleCancelHandler()
		{
			// Cancel puts the thumb back at its starting top before it notifies the owner.
			Bounds.Top = _OriginalTop;
			
			if (_IScroll != null)
			{
				_IScroll.Cancel();
			}
			
			Parent.Refresh();
		}

		public ScrollThumbColors Colors
		{
			get
			{
				return (ScrollThumbColors)Colorizer.Colors;
			}
			set
			{
				Colorizer.Colors = value;
			}
		}

		public bool Dragging
		{
			get
			{
				return Dragger.Dragging;
			}
		}
		
		public bool DragEnding
		{
			get
			{
				return Dragger.DragEnding;
			}
		}

		public bool IsDown
		{
			get
			{
				return Clicker.Clicking;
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
				_Style = value.Clone();
			}
		}
		
		public IScroll IScroll
		{
			get
			{
				return _IScroll;
			}
			set
			{
				_IScroll = value;
			}
		}
	}
}
