/*
 * Holds the four phase events of a drag, start, drag, end and cancel, and lets the owner raise
 * each one. Raising an event with no subscribers does nothing. Dragger below calls these triggers
 * as it tracks the mouse.
 */
using System.Drawing;

namespace quavono
{
	public class DragCycle
	{
		public void TriggerStart()
		{
			if (_StartDelegate != null) _StartDelegate();
		}
		/// <summary>
		/// aDelta is forwarded unchanged to every Drag handler, in subscription order.
		/// </summary>
		public void TriggerDrag(Point aDelta)
		{
			if (_DragDelegate != null) _DragDelegate(aDelta);
		}
		public void TriggerEnd()
		{
			if (_EndDelegate != null) _EndDelegate();
		}
		public void TriggerCancel()
		{
			if (_CancelDelegate != null) _CancelDelegate();
		}

		/// <summary>
		/// Each accessor goes through Delegator, so subscribing a handler twice throws.
		/// Unsubscribing one that is absent from a non-empty chain also throws.
		/// </summary>
		public event DragCycleStartDelegate Start {
			add { _StartDelegate = (DragCycleStartDelegate) Delegator.Add(_StartDelegate,value); }
			remove { _StartDelegate = (DragCycleStartDelegate) Delegator.Remove(_StartDelegate,value); }
		}
		public event DragCycleDragDelegate Drag {
			add { _DragDelegate = (DragCycleDragDelegate) Delegator.Add(_DragDelegate,value); }
			remove { _DragDelegate = (DragCycleDragDelegate) Delegator.Remove(_DragDelegate,value); }
		}
		public event DragCycleEndDelegate End {
			add { _EndDelegate = (DragCycleEndDelegate) Delegator.Add(_EndDelegate,value); }
			remove { _EndDelegate = (DragCycleEndDelegate) Delegator.Remove(_EndDelegate,value); }
		}
		public event DragCycleCancelDelegate Cancel {
			add { _CancelDelegate = (DragCycleCancelDelegate) Delegator.Add(_CancelDelegate,value); }
			remove { _CancelDelegate = (DragCycleCancelDelegate) Delegator.Remove(_CancelDelegate,value); }
		}
		
		/// <summary>
		/// Each field holds the combined chain for one event, or null when it has no subscribers.
		/// </summary>
		private DragCycleStartDelegate _StartDelegate;
		private DragCycleDragDelegate _DragDelegate;
		private DragCycleEndDelegate _EndDelegate;
		private DragCycleCancelDelegate _CancelDelegate;
	}
}
