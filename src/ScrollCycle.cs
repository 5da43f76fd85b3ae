/*
 * Carries the four phases of a scroll gesture (start, scroll, end and cancel) as separate events.
 * The subscribers of each event are merged into one delegate field through Delegator. Each Trigger
 * method fires its event and does nothing when no handler is attached.
 */
namespace quavono
{
	public class ScrollCycle {

		private ScrollCycleStartDelegate	_StartDelegate;
		private ScrollCycleScrollDelegate	_ScrollDelegate;
		private ScrollCycleEndDelegate		_EndDelegate;
		private ScrollCycleCancelDelegate	_CancelDelegate;

		public event ScrollCycleStartDelegate Start {
			add {
				_StartDelegate = (ScrollCycleStartDelegate)Delegator.Add(_StartDelegate, value);
			}
			remove {
				_StartDelegate = (ScrollCycleStartDelegate)Delegator.Remove(_StartDelegate, value);
			}
		}

		public event ScrollCycleScrollDelegate Scroll {
			add {
				_ScrollDelegate = (ScrollCycleScrollDelegate)Delegator.Add(_ScrollDelegate, value);
			}
			remove {
				_ScrollDelegate = (ScrollCycleScrollDelegate)Delegator.Remove(_ScrollDelegate, value);
			}
		}

		public event ScrollCycleEndDelegate End {
			add {
				_EndDelegate = (ScrollCycleEndDelegate)Delegator.Add(_EndDelegate, value);
			}
			remove {
				_EndDelegate = (ScrollCycleEndDelegate)Delegator.Remove(_EndDelegate, value);
			}
		}

		public event ScrollCycleCancelDelegate Cancel {
			add {
				_CancelDelegate = (ScrollCycleCancelDelegate)Delegator.Add(_CancelDelegate, value);
			}
			remove {
				_CancelDelegate = (ScrollCycleCancelDelegate)Delegator.Remove(_CancelDelegate, value);
			}
		}

		public void TriggerStart() {
			if (_StartDelegate != null) {
				_StartDelegate();
			}
		}

		/// <summary>
		/// Passes both deltas to the handlers unchanged.
		/// </summary>
		public void TriggerScroll(int aDelta, int aIncrementalDelta) {
			if (_ScrollDelegate != null) {
				_ScrollDelegate(aDelta, aIncrementalDelta);
			}
		}

		public void TriggerEnd() {
			if (_EndDelegate != null) {
				_EndDelegate();
			}
		}

		public void TriggerCancel() {
			if (_CancelDelegate != null) {
				_CancelDelegate();
			}
		}
	}
}
