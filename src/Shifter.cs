/*
 * Holds two flags, Bottom and Right, and raises Changed after every set, even when the value is
 * unchanged. BottomRight reads true only when both are true and writes both at once with a single
 * Changed.
 */
namespace quavono
{
	public class Shifter
	{
    private bool _Bottom;
    private bool _Right;
    private ShifterChangedDelegate _ChangedDelegate;

    public Shifter()
		{
		}

    public bool Bottom
    {
      get
      {
        return _Bottom;
      }
      set
      {
          _Bottom = value;
          this.TriggerChanged();
      }
    }

    public bool Right
    {
      get
      {
        return _Right;
      }
      set
      {
          _Right = value;
          this.TriggerChanged();
      }
    }

    public bool BottomRight
    {
      get
      {
        return _Bottom && _Right;
      }
      set
      {
          // Both fields are written before the one trigger, so handlers never see only one of them
          // updated.
          _Bottom = value;
          _Right = value;
          this.TriggerChanged();
      }
    }

    //============
    // Changed Event
    //============
    private void TriggerChanged()
    {
      if (_ChangedDelegate != null)
        _ChangedDelegate();
    }
    public event ShifterChangedDelegate Changed
    {
      add
      {
        _ChangedDelegate = (ShifterChangedDelegate)Delegator.Add(_ChangedDelegate, value);
      }
      remove
      {
        _ChangedDelegate = (ShifterChangedDelegate)Delegator.Remove(_ChangedDelegate, value);
      }
    }
	}

}
