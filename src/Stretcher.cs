/*
 * Three flag holders: HeightStretcher with Height, Stretcher with Width and Height, and
 * WidthStretcher with Width. Each raises its own Changed event after every property set, whether
 * or not the value differs. All three share StretcherChangedDelegate, so one handler method can
 * listen to any of them.
 */
namespace quavono
{
	public class HeightStretcher
	{
    private bool _Height;
    private StretcherChangedDelegate _ChangedDelegate;

    public HeightStretcher()
		{
		}

    public bool Height
    {
      get
      {
        return _Height;
      }
      set
      {
          _Height = value;
          this.TriggerChanged();
      }
    }

    //============
    // Changed Event
    //============
    private void TriggerChanged()
    {
      // Changed carries no arguments, so a handler must read the properties to learn what moved.
      if (_ChangedDelegate != null)
        _ChangedDelegate();
    }
    public event StretcherChangedDelegate Changed
    {
      add
      {
        _ChangedDelegate = (StretcherChangedDelegate)Delegator.Add(_ChangedDelegate, value);
      }
      remove
      {
        _ChangedDelegate = (StretcherChangedDelegate)Delegator.Remove(_ChangedDelegate, value);
      }
    }
	}

  /// <summary>
  /// Width and Height are set separately, each firing Changed, so setting both raises it twice.
  /// </summary>
  public class Stretcher
  {
    private bool _Width;
    private bool _Height;
    private StretcherChangedDelegate _ChangedDelegate;

    public Stretcher()
    {
    }

    public bool Width
    {
      get
      {
        return _Width;
      }
      set
      {
          _Width = value;
          this.TriggerChanged();
      }
    }

    public bool Height
    {
      get
      {
        return _Height;
      }
      set
      {
          _Height = value;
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
    public event StretcherChangedDelegate Changed
    {
      add
      {
        _ChangedDelegate = (StretcherChangedDelegate)Delegator.Add(_ChangedDelegate, value);
      }
      remove
      {
        _ChangedDelegate = (StretcherChangedDelegate)Delegator.Remove(_ChangedDelegate, value);
      }
    }
  }

	/// <summary>
	/// Like HeightStretcher but for the other axis; Changed fires once per set of Width.
	/// </summary>
	public class WidthStretcher
	{
    private bool _Width;
    private StretcherChangedDelegate _ChangedDelegate;

    public WidthStretcher()
		{
		}

    public bool Width
    {
      get
      {
        return _Width;
      }
      set
      {
          _Width = value;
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
    public event StretcherChangedDelegate Changed
    {
      add
      {
        _ChangedDelegate = (StretcherChangedDelegate)Delegator.Add(_ChangedDelegate, value);
      }
      remove
      {
        _ChangedDelegate = (StretcherChangedDelegate)Delegator.Remove(_ChangedDelegate, value);
      }
    }
	}
}
