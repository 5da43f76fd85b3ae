using System.Threading;

namespace quavono {
	/// <summary>
	/// Buzzes once on a thread pool thread each time InitialDelay runs out after Start, so a Player
	/// can drive the form while the UI thread waits in Block. Buzzes are counted across Starts;
	/// from the BuzzLimit-th buzz on, Completed follows every buzz, so a handler that restarts the
	/// watch keeps it going.
	/// </summary>
	public class StopWatch {
		private Timer _Timer;
		private int _InitialDelay;
		private int _BuzzLimit;
		private int _BuzzCount;
		private StopWatchDelegate _BuzzDelegate;
		private StopWatchDelegate _CompletedDelegate;

		public void Start() {
			lock (this) {
				if (_Timer == null) {
					_Timer = new Timer(new TimerCallback(TimerCallbackHandler));
				}
				_Timer.Change(_InitialDelay, Timeout.Infinite);
			}
		}

		public void Stop() {
			lock (this) {
				if (_Timer != null) {
					_Timer.Change(Timeout.Infinite, Timeout.Infinite);
				}
			}
		}

		private void TimerCallbackHandler(object aState) {
			// The lock keeps a buzz from running while the previous one's handlers still run, even
			// with no delay between them.
			lock (this) {
				_BuzzCount++;
				if (_BuzzDelegate != null) _BuzzDelegate(this);
				if (_BuzzCount >= _BuzzLimit && _CompletedDelegate != null) _CompletedDelegate(this);
			}
		}

		public int InitialDelay {
			get {
				return _InitialDelay;
			}
			set {
				_InitialDelay = value;
			}
		}

		public int BuzzLimit {
			get {
				return _BuzzLimit;
			}
			set {
				_BuzzLimit = value;
			}
		}

		public event StopWatchDelegate Buzz {
			add {
				_BuzzDelegate = (StopWatchDelegate) Delegator.Add(_BuzzDelegate, value);
			}
			remove {
				_BuzzDelegate = (StopWatchDelegate) Delegator.Remove(_BuzzDelegate, value);
			}
		}

		public event StopWatchDelegate Completed {
			add {
				_CompletedDelegate = (StopWatchDelegate) Delegator.Add(_CompletedDelegate, value);
			}
			remove {
				_CompletedDelegate = (StopWatchDelegate) Delegator.Remove(_CompletedDelegate, value);
			}
		}
	}
}
