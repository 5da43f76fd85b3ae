/*
 * Alignment settings objects that raise Changed on each change. HorizontalAlignment keeps Left,
 * Center and Right as mutually exclusive flags, starting at Left; each setter accepts only true,
 * clears the others through the virtual Clear, sets its own flag and raises Changed.
 * JustifyAlignment adds Justify as a fourth exclusive flag by overriding Clear and CopyExtraFlags.
 * JustifyTextAlignment owns a JustifyAlignment and a VerticalAlignment and re-raises their Changed
 * events as its own, so one subscriber sees changes to either part.
 */
using System;
namespace quavono
{
  //============
  // HorizontalAlignment
  //============
  public class HorizontalAlignment
  {
    private bool _Left;
    private bool _Center;
    private bool _Right;
    private HorizontalAlignmentChangedDelegate _ChangedDelegate;

    public HorizontalAlignment()
    {
      _Left = true;
    }

    /// <summary>
    /// Virtual so subclasses also clear their extra flags; every setter calls it before setting its
    /// own flag, keeping at most one flag true.
    /// </summary>
    protected virtual void Clear()
    {
      _Left = false;
      _Center = false;
      _Right = false;
    }

    /// <summary>
    /// Raises no Changed; the caller decides whether to notify, as JustifyTextAlignment.Copy does
    /// once after copying both parts.
    /// </summary>
    public void Copy(HorizontalAlignment aHorizontalAlignment)
    {
      this.Clear();
      this._Left = aHorizontalAlignment._Left;
      this._Center = aHorizontalAlignment._Center;
      this._Right = aHorizontalAlignment._Right;
      // Runs after the virtual Clear, so a subclass flag from the earlier state is already false
      // when the source lacks it.
      this.CopyExtraFlags(aHorizontalAlignment);
    }

    /// <summary>
    /// Lets subclasses copy their extra flags during Copy.
    /// </summary>
    protected virtual void CopyExtraFlags(HorizontalAlignment aSource)
    {
    }

    public bool Left
    {
      get
      {
        return _Left;
      }
      set
      {
        // A flag is turned off only by setting another one true; assigning false throws.
        if (!value)
          throw new Exception(this.GetType().FullName + ".set_Left(): Cannot be set to false.");

        Clear();
        _Left = true;
        this.TriggerChanged();
      }
    }

    public bool Center
    {
      get
      {
        return _Center;
      }
      set
      {
        if (!value)
          throw new Exception(this.GetType().FullName + ".set_Left(): Cannot be set to false.");

        Clear();
        _Center = true;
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
        if (!value)
          throw new Exception(this.GetType().FullName + ".set_Left(): Cannot be set to false.");

        Clear();
        _Right = true;
        this.TriggerChanged();
      }
    }

    #region Changed Event
    protected void TriggerChanged()
    {
      if (_ChangedDelegate != null)
        _ChangedDelegate();
    }
    public event HorizontalAlignmentChangedDelegate Changed
    {
      add
      {
        _ChangedDelegate = (HorizontalAlignmentChangedDelegate)Delegator.Add(_ChangedDelegate, value);
      }
      remove
      {
        _ChangedDelegate = (HorizontalAlignmentChangedDelegate)Delegator.Remove(_ChangedDelegate, value);
      }
    }
    #endregion
  }

  //============
  // JustifyAlignment
  //============
  public class JustifyAlignment : HorizontalAlignment
  {
    private bool _Justify;

    protected override void Clear()
    {
      base.Clear();
      _Justify = false;
    }

    protected override void CopyExtraFlags(HorizontalAlignment aSource)
    {
      // A plain HorizontalAlignment source leaves _Justify false, as Clear already reset it.
      // Example: copying a Center-only source onto a Justify target gives Center true and Justify
      // false.
      JustifyAlignment l_Source = aSource as JustifyAlignment;
      if (l_Source != null)
        _Justify = l_Source._Justify;
    }

    public bool Justify
    {
      get
      {
        return _Justify;
      }
      set
      {
        // This is the overridden Clear, so Left, Center and Right are all reset too.
        Clear();
        _Justify = true;
        this.TriggerChanged();
      }
    }
  }

	/// <summary>
	/// Holds only the Changed event; subclasses raise it through TriggerChanged.
	/// </summary>
	public class TextAlignment
	{
    //============
    // Changed Event
    //============
    private TextAlignmentChangedDelegate _ChangedDelegate;

    public TextAlignment()
		{
		}

    #region Changed Event
    protected void TriggerChanged()
    {
      if (_ChangedDelegate != null)
        _ChangedDelegate();
    }
    public event TextAlignmentChangedDelegate Changed
    {
      add
      {
        _ChangedDelegate = (TextAlignmentChangedDelegate)Delegator.Add(_ChangedDelegate, value);
      }
      remove
      {
        _ChangedDelegate = (TextAlignmentChangedDelegate)Delegator.Remove(_ChangedDelegate, value);
      }
    }
    #endregion
  }

  //============
  // JustifyTextAlignment
  //============
	public class JustifyTextAlignment : TextAlignment
	{
    //============
    // Variables
    //============
    private JustifyAlignment _Horizontal;
    private VerticalAlignment _Vertical;

    public JustifyTextAlignment() : base()
		{
      _Horizontal = new JustifyAlignment();
      // Subscribing here means any setter on Horizontal or Vertical also raises this object's
      // Changed.
      _Horizontal.Changed += new HorizontalAlignmentChangedDelegate(this.HorizontalAlignmentChangedHandler);
      _Vertical = new VerticalAlignment();
      _Vertical.Changed += new VerticalAlignmentChangedDelegate(this.VerticalAlignmentChangedHandler);
		}

    //============
    // Public Methods
    //============
    public void Copy(JustifyTextAlignment aSource)
    {
      JustifyTextAlignment l_TextAlignment = aSource;
      // HorizontalAlignment.Copy raises no Changed, so the trigger below gives one notification
      // for the whole copy.
      _Horizontal.Copy(l_TextAlignment._Horizontal);
      _Vertical.Copy(l_TextAlignment._Vertical);
      this.TriggerChanged();
    }

    public JustifyTextAlignment Clone()
    {
      // The clone has its own parts and subscriptions; only flag values come from this object.
      JustifyTextAlignment l_StandardTextAlignment = new JustifyTextAlignment();
      l_StandardTextAlignment.Copy(this);
      return l_StandardTextAlignment;
    }

    public void Convert(StandardTextAlignment aStandardTextAlignment)
    {
      // The source's Horizontal goes through JustifyAlignment's Copy, so Justify ends false unless
      // that source is itself a JustifyAlignment.
      _Horizontal.Copy(aStandardTextAlignment.Horizontal);
      _Vertical.Copy(aStandardTextAlignment.Vertical);
      this.TriggerChanged();
    }

    //============
    // Delegation Methods
    //============
    private void HorizontalAlignmentChangedHandler()
    {
      this.TriggerChanged();
    }
    private void VerticalAlignmentChangedHandler()
    {
      this.TriggerChanged();
    }

    //============
    // Variables
    //============
    public JustifyAlignment Horizontal
    {
      get
      {
        return _Horizontal;
      }
    }

    public VerticalAlignment Vertical
    {
      get
      {
        return _Vertical;
      }
    }
	}
}
