/*
 * Thumb control that turns drag-cycle events into calls on its IScroll owner and places itself at
 * its drag-start left plus whatever delta the owner accepts. Without an IScroll a drag moves
 * nothing, though the parent is still refreshed.
 */
using System.Drawing;

namespace quavono
{
	public class HorizontalScrollThumb : Control
	{
		private ScrollBarStyle _Style;

		private int _OriginalLeft;
		
		private IScroll _IScroll;

		public HorizontalScrollThumb()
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
			// Saved so every drag step, and a cancel, are measured from where the drag began.
			_OriginalLeft = Bounds.Left;
			
			if (_IScroll != null)
			{
				_IScroll.Start();
			}
		}
		
		private void DragCycleDragHandler(Point aDragDelta)
		{
			if (_IScroll != null)
			{
				int lAcceptedDelta = _IScroll.Scroll(aDragDelta.X);
				// With a start left of 30 and a drag of 50 of which the owner accepts 40, the
				// thumb lands at 70.
				Bounds.Left = _OriginalLeft + lAcceptedDelta;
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
			// The start position is restored before the owner rolls back its own state.
			Bounds.Left = _OriginalLeft;
			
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
				return (ScrollThumbColors) Colorizer.Colors;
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
