/*
 * Runs a scroll callback only after a hold-off. Start arms a 333 ms wait timer; its first tick
 * stops it and starts a second timer that calls the callback every 75 ms until Stop disables both.
 * Both are Windows Forms timers, so the callback runs on the UI thread.
 */
using System;
using System.Windows.Forms;

namespace quavono {
	public class AutoScroller {
		private const int WaitInterval = 333;
		private const int Interval = 75;
		
		private Timer _AutoScrollStartTimer;
		private Timer _AutoScrollTimer;
		private AutoScrollDelegate _AutoScrollCallback;
		
		public AutoScroller(AutoScrollDelegate aAutoScrollCallback) {
			// A null callback is rejected up front so the repeating tick handler can call it
			// without a check.
			if (aAutoScrollCallback == null) {
				throw new Exception(this.GetType().FullName + string.Format(".AutoScroller(): aAutoScrollCallback is null."));
			}
			_AutoScrollCallback = aAutoScrollCallback;
			
			_AutoScrollStartTimer = new Timer();
			_AutoScrollStartTimer.Interval = WaitInterval;
			_AutoScrollStartTimer.Enabled = false;
			_AutoScrollStartTimer.Tick += new EventHandler(this.AutoScrollStartTimerTickHandler);
			
			_AutoScrollTimer = new Timer();
			_AutoScrollTimer.Interval = Interval;
			_AutoScrollTimer.Enabled = false;
			_AutoScrollTimer.Tick += new EventHandler(this.AutoScrollTimerTickHandler);
		}
		
		//event handling
		private void AutoScrollStartTimerTickHandler(object aSender, EventArgs ea) {
			// Stopping the wait timer on its first tick makes it fire once per Start before the
			// repeating timer takes over.
			_AutoScrollStartTimer.Enabled = false;
			_AutoScrollStartTimer.Stop();
			_AutoScrollTimer.Enabled = true;
			_AutoScrollTimer.Start();
		}
		private void AutoScrollTimerTickHandler(object aSender, EventArgs ea) {
			_AutoScrollCallback();
		}
		
		//interface
		public void Start() {
			_AutoScrollStartTimer.Enabled = true;
			_AutoScrollStartTimer.Start();
		}
		public void Stop() {
			// Each timer is stopped only if running, so Stop is harmless during the wait, while
			// repeating, or when idle.
			if (_AutoScrollStartTimer.Enabled) {
				_AutoScrollStartTimer.Enabled = false;
				_AutoScrollStartTimer.Stop();
			}
			if (_AutoScrollTimer.Enabled) {
				_AutoScrollTimer.Enabled = false;
				_AutoScrollTimer.Stop();
			}
		}
		
		//properties
		public bool Active {
			get {
				// Reports only the repeating phase: during the 333 ms wait after Start this is
				// still false.
				return _AutoScrollTimer.Enabled;
			}
		}
	}
}
