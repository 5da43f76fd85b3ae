/*
 * Repaints a scroll box's pan whenever its scroll bars move. Attach subscribes handlers to both
 * bars' position changes and to their scroll cycles. Each handler copies the box's virtual scroll
 * position into the pan and, while Enabled, calls the abstract RefreshPan; starting a cycle
 * records which bar is scrolling. ListBoxScrollRefresher implements RefreshPan by painting only
 * the rows in view, and adds helpers that paint a strip as wide or as tall as a scroll delta at
 * one edge of the pan.
 */
using System;
using System.Drawing;

namespace quavono
{	
	/// <summary>
	/// Keeps the pan's scroll position in step with its scroll box and repaints the pan;
	/// subclasses decide what to paint. Events are received only between Attach and Detach.
	/// </summary>
	public abstract class ScrollRefresher
	{
		/// <summary>
		/// Starts true. When false, every handler skips RefreshPan and the cycle handlers also skip
		/// moving the pan, but the position-changed handlers still move it.
		/// </summary>
		private bool _Enabled;
		private ScrollBox _ScrollBox;
		/// <summary>
		/// Captured from VirtualScrollPosition each time a scroll cycle starts.
		/// </summary>
		private Point _OriginalVirtualScrollPosition;
		private bool _Attached;
		/// <summary>
		/// Set by whichever bar last started a scroll cycle, and holds the enum's default value
		/// until one does.
		/// </summary>
		private ScrollingDirection _ScrollingDirection;

		public ScrollRefresher(ScrollBox aScrollBox)
		{
			_ScrollBox = aScrollBox;
			_Enabled = true;
		}

		/// <summary>
		/// Every handler calls this only while Enabled, but Refresh calls it whatever Enabled is.
		/// </summary>
		protected abstract void RefreshPan();

		protected virtual void HorizontalScrollBarScrollPositionChanged() {}
		protected virtual void VerticalScrollBarScrollPositionChanged() {}

		private void HorizontalScrollBarScrollPositionChangeHandler()
		{
			// This runs before the Enabled check, so the pan keeps following the scroll bar even
			// while painting is turned off.
			_ScrollBox.Pan.ScrollPosition = _ScrollBox.VirtualScrollPosition;
			if(Enabled)
			{
				RefreshPan();
				HorizontalScrollBarScrollPositionChanged();
			}
		}

		private void VerticalScrollBarScrollPositionChangeHandler()
		{
			_ScrollBox.Pan.ScrollPosition = _ScrollBox.VirtualScrollPosition;
			if(Enabled)
			{
				RefreshPan();
				VerticalScrollBarScrollPositionChanged();
			}
		}

		private void HorizontalScrollCycleStartHandler()
		{
			_ScrollingDirection = ScrollingDirection.Horizontal;
			_OriginalVirtualScrollPosition = _ScrollBox.VirtualScrollPosition;
		}

		/// <summary>
		/// The whole pan is repainted at its new position, with no Windows call, so a thumb drag
		/// paints under Mono too.
		/// </summary>
		private void HorizontalScrollCycleScrollHandler(int aDelta, int aIncrementalDelta)
		{
			if(Enabled)
			{
				_ScrollBox.Pan.ScrollPosition = _ScrollBox.VirtualScrollPosition;
				RefreshPan();
			}
		}

		private void HorizontalScrollCycleCancelHandler()
		{
			// A cancelled cycle repaints the whole pan at the restored position.
			if(Enabled)
			{
				_ScrollBox.Pan.ScrollPosition = _ScrollBox.VirtualScrollPosition;
				RefreshPan();
			}
		}

		private void VerticalScrollCycleStartHandler()
		{
			_ScrollingDirection = ScrollingDirection.Vertical;
			_OriginalVirtualScrollPosition = _ScrollBox.VirtualScrollPosition;
		}

		private void VerticalScrollCycleScrollHandler(int aDelta, int aIncrementalDelta)
		{
			if(Enabled)
			{
				_ScrollBox.Pan.ScrollPosition = _ScrollBox.VirtualScrollPosition;
				RefreshPan();
			}
		}

		private void VerticalScrollCycleCancelHandler()
		{
			if(Enabled)
			{
				_ScrollBox.Pan.ScrollPosition = _ScrollBox.VirtualScrollPosition;
				RefreshPan();
			}
		}

		/// <summary>
		/// These are empty here; a subclass overrides them to paint only the strip that a scroll of
		/// aDelta pixels uncovers.
		/// </summary>
		protected virtual void ScrollRight(int aDelta) {}
		protected virtual void ScrollLeft(int aDelta) {}
		protected virtual void ScrollDown(int aDelta) {}
		protected virtual void ScrollUp(int aDelta) {}

		public void Attach()
		{
			_Attached = true;
			// Each call adds all eight handlers again, so a second Attach without a Detach makes
			// every event run its handler twice.
			_ScrollBox.HorizontalScrollBar.ScrollPositionChanged
				+=new ScrollPositionChangedDelegate(HorizontalScrollBarScrollPositionChangeHandler);
			_ScrollBox.VerticalScrollBar.ScrollPositionChanged
				+=new ScrollPositionChangedDelegate(VerticalScrollBarScrollPositionChangeHandler);

			_ScrollBox.HorizontalScrollBar.ScrollCycle.Start += 
				new ScrollCycleStartDelegate(HorizontalScrollCycleStartHandler);
			_ScrollBox.HorizontalScrollBar.ScrollCycle.Scroll += 
				new ScrollCycleScrollDelegate(HorizontalScrollCycleScrollHandler);
			_ScrollBox.HorizontalScrollBar.ScrollCycle.Cancel += 
				new ScrollCycleCancelDelegate(HorizontalScrollCycleCancelHandler);

			_ScrollBox.VerticalScrollBar.ScrollCycle.Start += 
				new ScrollCycleStartDelegate(VerticalScrollCycleStartHandler);
			_ScrollBox.VerticalScrollBar.ScrollCycle.Scroll += 
				new ScrollCycleScrollDelegate(VerticalScrollCycleScrollHandler);
			_ScrollBox.VerticalScrollBar.ScrollCycle.Cancel += 
				new ScrollCycleCancelDelegate(VerticalScrollCycleCancelHandler);
		}

		public void Detach()
		{
			_Attached = false;
			// Removing a newly built delegate works because delegates for the same method and
			// instance compare equal, so this drops the handler Attach added.
			_ScrollBox.HorizontalScrollBar.ScrollPositionChanged
				-=new ScrollPositionChangedDelegate(HorizontalScrollBarScrollPositionChangeHandler);
			_ScrollBox.VerticalScrollBar.ScrollPositionChanged
				-=new ScrollPositionChangedDelegate(VerticalScrollBarScrollPositionChangeHandler);

			_ScrollBox.HorizontalScrollBar.ScrollCycle.Start -= 
				new ScrollCycleStartDelegate(HorizontalScrollCycleStartHandler);
			_ScrollBox.HorizontalScrollBar.ScrollCycle.Scroll -= 
				new ScrollCycleScrollDelegate(HorizontalScrollCycleScrollHandler);
			_ScrollBox.HorizontalScrollBar.ScrollCycle.Cancel -= 
				new ScrollCycleCancelDelegate(HorizontalScrollCycleCancelHandler);

			_ScrollBox.VerticalScrollBar.ScrollCycle.Start -= 
				new ScrollCycleStartDelegate(VerticalScrollCycleStartHandler);
			_ScrollBox.VerticalScrollBar.ScrollCycle.Scroll -= 
				new ScrollCycleScrollDelegate(VerticalScrollCycleScrollHandler);
			_ScrollBox.VerticalScrollBar.ScrollCycle.Cancel -= 
				new ScrollCycleCancelDelegate(VerticalScrollCycleCancelHandler);
		}

		public void Refresh()
		{
			// RefreshPan is called even when Enabled is false; it is up to the override whether
			// anything is painted.
			RefreshPan();
		}

		public bool Attached
		{
			get
			{
				return _Attached;
			}
		}

		public bool Enabled
		{
			get
			{
				return _Enabled;
			}
			set
			{
				_Enabled = value;
			}
		}

		protected ScrollBox ScrollBox
		{
			get
			{
				return _ScrollBox;
			}
		}

		public ScrollingDirection ScrollingDirection
		{
			get
			{
				return _ScrollingDirection;
			}
		}
	}

	public class ListBoxScrollRefresher : ScrollRefresher
	{
		/// <summary>
		/// Used by the Scroll helpers to find the controls that lie in a given region of the pan.
		/// </summary>
		private ListBoxOverlapper _Overlapper;

		public ListBoxScrollRefresher(ListBox aListBox, ScrollBox aScrollBox) : base(aScrollBox)
		{
			_Overlapper = new ListBoxOverlapper(aListBox);
		}

		/// <summary>
		/// Spans from the row under the top edge to one past the last whole row in view, capped at
		/// the last row. Example: scroll Y 45, RowHeight 20, height 100 and 6 rows give low 2 and
		/// high 2+5+1=8, which is capped to 5. With no rows high becomes -1, so the paint loop runs
		/// zero times.
		/// </summary>
		private IntegerRange GetVisibleRowRange(ListBox aListBox)
		{
			IntegerRange visibleRowRange = new IntegerRange();
			int lowRowIndex = 
				aListBox.ScrollBox.VirtualScrollPosition.Y / aListBox.RowHeight;
			int highRowIndex = lowRowIndex + 
				aListBox.Bounds.Height / aListBox.RowHeight;
			highRowIndex ++; // there may be a partial row showing
			if(highRowIndex >= aListBox.Controller.Rows.Count) 
				highRowIndex = aListBox.Controller.Rows.Count - 1;
			visibleRowRange.Low = lowRowIndex;
			visibleRowRange.High = highRowIndex;
			return visibleRowRange;
		}

		protected override void RefreshPan()
		{
			// Paints only when the scroll box is on a form and sits inside a ListBox; otherwise
			// there are no rows to paint.
			if(Enabled && ScrollBox.Form != null && ScrollBox.Parent is ListBox)
			{
				ListBox listBox = (ListBox)ScrollBox.Parent;
				if(listBox.Controller.Rows != null)
				{
					IntegerRange visibleRowRange = GetVisibleRowRange(listBox);
					ControlCollection controls = new ControlCollection();
					for(int i = visibleRowRange.Low; i <= visibleRowRange.High; i ++)
					{
						controls.Add(listBox.Controller.Rows[i]);
					}
					// An empty range skips the paint call altogether.
					if(controls.Count > 0)
					{
						// The pan's FormScrolledClipped bounds become the rectangle that is handed
						// to the blaster along with the visible rows.
						Rectangle ScrollBounds =
							ScrollBox.Pan.CalculatedBounds.FormScrolledClipped.AsRectangle;
						ScrollBox.PaintDeck.ScrollBlaster.Paint(
							ScrollBounds, ScrollBox.Pan, controls);
					}
				}
			}
		}

		protected override void ScrollRight(int aDelta)
		{
			// Paints the strip uncovered at the right edge. With a pan width of 200 and aDelta 30,
			// the strip starts 170 in and is 30 wide. The same strip is built twice: once as a
			// form rectangle for painting, and once from the pan's scroll position to find the
			// overlapping controls.
			Rectangle ScrollBounds = ScrollBox.Pan.CalculatedBounds.FormScrolledClipped.AsRectangle;
			ScrollBounds.X += ScrollBox.Pan.Bounds.Width - aDelta;
			ScrollBounds.Width = aDelta;
			
			Bounds bounds = new Bounds();
			bounds.X = ScrollBox.Pan.ScrollPosition.X;
			bounds.Y = ScrollBox.Pan.ScrollPosition.Y;
			bounds.Height = ScrollBox.Pan.Bounds.Height;
			bounds.Width = ScrollBox.Pan.Bounds.Width;
			bounds.X += ScrollBox.Pan.Bounds.Width - aDelta;
			bounds.Width = aDelta;
			ControlCollection overlappers = _Overlapper.GetControls(bounds);
			
			ScrollBox.Pan.Form.PaintDeck.ScrollBlaster.Paint(
				ScrollBounds, ScrollBox.Pan, overlappers);
		}

		protected override void ScrollLeft(int aDelta)
		{
			Rectangle ScrollBounds = ScrollBox.Pan.CalculatedBounds.FormScrolledClipped.AsRectangle;
			// A negative aDelta is expected here, since the width is -aDelta. For example, aDelta
			// -30 gives a 30-pixel strip at the pan's left edge.
			ScrollBounds.Width = -aDelta;
			
			Bounds bounds = new Bounds();
			bounds.X =ScrollBox.Pan.ScrollPosition.X;
			bounds.Y = ScrollBox.Pan.ScrollPosition.Y;
			bounds.Width = -aDelta;
			bounds.Height = ScrollBox.Pan.Bounds.Height;
			ControlCollection overlappers = _Overlapper.GetControls(bounds);

			ScrollBox.Pan.Form.PaintDeck.ScrollBlaster.Paint
				(ScrollBounds, ScrollBox.Pan, overlappers);
		}

		protected override void ScrollDown(int aDelta)
		{
			Rectangle ScrollBounds = ScrollBox.Pan.CalculatedBounds.FormScrolledClipped.AsRectangle;
			// Works like ScrollRight along Y: a pan height of 150 and aDelta 20 give a 20-pixel
			// strip starting 130 down.
			ScrollBounds.Y += ScrollBox.Pan.Bounds.Height - aDelta;
			ScrollBounds.Height = aDelta;
			
			Bounds bounds = new Bounds();
			bounds.X = ScrollBox.Pan.ScrollPosition.X;
			bounds.Y = ScrollBox.Pan.ScrollPosition.Y;
			bounds.Height = ScrollBox.Pan.Bounds.Height;
			bounds.Width = ScrollBox.Pan.Bounds.Width;
			bounds.Y += ScrollBox.Pan.Bounds.Height - aDelta;
			bounds.Height = aDelta;
			ControlCollection overlappers = _Overlapper.GetControls(bounds);
			
			ScrollBox.Pan.Form.PaintDeck.ScrollBlaster.Paint(
				ScrollBounds, ScrollBox.Pan, overlappers);
		}

		protected override void ScrollUp(int aDelta)
		{
			Rectangle ScrollBounds = ScrollBox.Pan.CalculatedBounds.FormScrolledClipped.AsRectangle;
			// Like ScrollLeft, this expects a negative aDelta; the strip covers -aDelta pixels at
			// the top edge.
			ScrollBounds.Height = -aDelta;
			
			Bounds bounds = new Bounds();
			bounds.X = ScrollBox.Pan.ScrollPosition.X;
			bounds.Y = ScrollBox.Pan.ScrollPosition.Y;
			bounds.Height = -aDelta;
			bounds.Width = ScrollBox.Pan.Bounds.Width;
			ControlCollection overlappers = _Overlapper.GetControls(bounds);

			ScrollBox.Pan.Form.PaintDeck.ScrollBlaster.Paint(ScrollBounds, ScrollBox.Pan, overlappers);
		}
	}
}
