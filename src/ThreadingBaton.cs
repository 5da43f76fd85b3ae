/*
 * Hands a single baton between threads. Take marks it taken or waits on an auto-reset event, and
 * Return either signals one waiting taker or marks it free. Block takes and returns the baton at
 * once, so it waits until the holder returns it.
 */
using System.Threading;

namespace quavono {
  public class ThreadingBaton {
    private AutoResetEvent _AutoResetEvent;

    private bool _Blocked;
    private bool _WaitOne;

    public ThreadingBaton() : base() {
      _AutoResetEvent = new AutoResetEvent(false);
    }

    public void Take() {
      lock (this) {

        if (_Blocked == false) { // taking the baton
          _Blocked = true;
          _WaitOne = false;
        } else { // already taken, need to wait
          _WaitOne = true;
          _AutoResetEvent.Reset();
          // The lock stays held during this wait, so later Take calls queue on the lock while
          // Return, which takes no lock, releases this waiter.
          _AutoResetEvent.WaitOne();
        }

      }
    }
    
    public void Return() {
      if (_WaitOne) {
        _WaitOne = false;
        // _Blocked stays true, so the baton passes straight to the woken thread.
        _AutoResetEvent.Set();
      } else {
        _Blocked = false;
      }
    }
    
    public void Block() {
      Take();
      Return();
    }
		
		#region Attributes

    public AutoResetEvent AutoResetEvent { get { return _AutoResetEvent ; } }
    
    public bool WaitOne { get { return _WaitOne ; } set { _WaitOne = value; } }
		
    public bool Blocked { get { return _Blocked; } set { _Blocked = value; } }

    #endregion
  }
}
