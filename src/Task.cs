/*
 * Base for work run on the thread pool. Perform marks an item queued and queues PerformTask, which
 * clears the queued flag, marks working, takes a baton, runs the subclass's DoTask unless blocked,
 * then marks work done, may raise Complete, and returns the baton. Queued and working state sit in
 * two BooleanStateCounters read and written under lock(this), and Wait polls both every 50 ms.
 * Block stops new Perform calls and makes items already queued skip DoTask.
 */
using System.Windows.Forms;
using System.Threading;
namespace quavono
{
  /// <summary>
  /// Defines a Task, or a garden-variety unit of work.
  /// </summary>
	public abstract class Task
	{
    private ThreadingBaton _Baton;
    private CompleteDelegate _CompleteDelegate;
    private bool _Blocked;
    private BooleanStateCounter _Working;
    private BooleanStateCounter _WorkItemQueued;

    protected abstract void DoTask(object aState);

    public Task()
		{
      _Baton = new ThreadingBaton();
      _Working = new BooleanStateCounter();
      // IncrementOnTrue is set on both counters; how repeated true and false values combine is up
      // to BooleanStateCounter, which is why CompleteWorking re-reads Value after setting it
      // false.
      _Working.IncrementOnTrue = true;
      _WorkItemQueued = new BooleanStateCounter();
      _WorkItemQueued.IncrementOnTrue = true;
    }

    //==========
    // Private Interface
    //==========
    private void StartWorking()
    {
      lock(this)
      {
        _WorkItemQueued.Value = false;
        _Working.Value = true;
      }
    }

    private void CompleteWorking()
    {
      lock(this)
      {
        _Working.Value = false;
        // Complete fires only when the counter still reads false after this item's false;
        // TriggerComplete runs on the pool thread while lock(this) is held.
        if (!_Working.Value)
          this.TriggerComplete();
      }
    }

    private void PerformTask(object aState)
    {
      this.StartWorking();
      // The baton is taken after StartWorking, so Working can read true while the item still waits
      // for the baton.
      _Baton.Take();
      try
      {
        if (!_Blocked)
          this.DoTask(aState);
      }
      finally
      {
        // The nested finally returns the baton even if CompleteWorking or a Complete handler
        // throws.
        try
        {
          this.CompleteWorking();
        }
        finally
        {
          _Baton.Return();
        }
      }
    }

    //==========
    // Public Interface
    //==========
    public bool Block()
    {
      bool l_Blocked = false;
      if (!_Blocked)
      {
        _Blocked = true;
        // Returns true only when it newly sets the flag and no work is running at that moment;
        // false means either already blocked or work in progress.
        if (!this.Working)
          l_Blocked = true;
      }
      return l_Blocked;
    }

    public void UnBlock()
    {
      _Blocked = false;
    }

    public void Perform(object aState)
    {
      // While blocked, a call queues nothing and is dropped rather than deferred.
      if (!_Blocked)
      {
        lock(this)
        {
          _WorkItemQueued.Value = true;
        }
        ThreadPool.QueueUserWorkItem(new WaitCallback(PerformTask), aState);
      }
    }

    public void Wait()
    {
      // Returns once neither flag reads true; there is no timeout.
      while ((this.Working) || (this.WorkItemQueued))
      {
        System.Threading.Thread.Sleep(50);
      }
    }

    public bool Blocked
    {
      get
      {
        return _Blocked;
      }
    }

    public bool Working
    {
      get
      {
        bool l_Boolean;
        lock(this)
        {
          l_Boolean = _Working.Value;
        }
        return l_Boolean;
      }
    }

    public bool WorkItemQueued
    {
      get
      {
        bool l_Boolean;
        lock(this)
        {
          l_Boolean = _WorkItemQueued.Value;
        }
        return l_Boolean;
      }
    }

    //============
    // Complete Event
    //============
    private void TriggerComplete()
    {
      if (_CompleteDelegate != null)
        _CompleteDelegate();
    }
    public event CompleteDelegate Complete
    {
      add
      {
        _CompleteDelegate = (CompleteDelegate)Delegator.Add(_CompleteDelegate, value);
      }
      remove
      {
        	_CompleteDelegate = (CompleteDelegate)Delegator.Remove(_CompleteDelegate, value);
      }
    }
	}
}
