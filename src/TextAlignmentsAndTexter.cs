/*
 * Preset text alignments and Texter, which holds text-rendering settings (text, font, alignment,
 * auto-size, line count, wrap and margins) and raises a separate event for each change. Alignment
 * edits reach Texter in steps: a VerticalAlignment or horizontal part raises Changed,
 * StandardTextAlignment re-raises it through TriggerChanged, and Texter turns that into
 * TextAlignmentChanged. AutoSize and Margins changes are relayed the same way. The preset classes
 * cannot be instantiated and build a new alignment object on every property read, so a caller may
 * modify what it gets without affecting later reads. Texter copies into the AutoSize and Margins
 * it owns, but keeps a TextAlignment by reference.
 */
namespace quavono
  {
  using System;
  using System.Drawing;
  
  //------------------------------------------------------------------------------------------------------------------------------------------------------

  public sealed class JustifyTextAlignments
    {
    /// <summary>
    /// The private constructor keeps this class a holder of static presets only.
    /// </summary>
    private JustifyTextAlignments()
      {
      }

    /// <summary>
    /// Every preset getter builds a new JustifyTextAlignment and sets one horizontal and one
    /// vertical flag, so each read returns a separate object the caller may change freely.
    /// </summary>
    public static JustifyTextAlignment LeftTop
      {
      get
        {
        JustifyTextAlignment TA = new JustifyTextAlignment();
        TA.Horizontal.Left = true;
        TA.Vertical.Top = true;
        return TA;
        }
      }
    
    public static JustifyTextAlignment LeftCenter
      {
      get
        {
        JustifyTextAlignment TA = new JustifyTextAlignment();
        TA.Horizontal.Left = true;
        TA.Vertical.Center = true;
        return TA;
        }
      }
    
    public static JustifyTextAlignment LeftBottom
      {
      get
        {
        JustifyTextAlignment TA = new JustifyTextAlignment();
        TA.Horizontal.Left = true;
        TA.Vertical.Bottom = true;
        return TA;
        }
      }
    
    public static JustifyTextAlignment CenterTop
      {
      get
        {
        JustifyTextAlignment TA = new JustifyTextAlignment();
        TA.Horizontal.Center = true;
        TA.Vertical.Top = true;
        return TA;
        }
      }

    public static JustifyTextAlignment CenterCenter
      {
      get
        {
        JustifyTextAlignment TA = new JustifyTextAlignment();
        TA.Horizontal.Center = true;
        TA.Vertical.Center = true;
        return TA;
        }
      }
    
    public static JustifyTextAlignment CenterBottom
      {
      get
        {
        JustifyTextAlignment TA = new JustifyTextAlignment();
        TA.Horizontal.Center = true;
        TA.Vertical.Bottom = true;
        return TA;
        }
      }
    
    public static JustifyTextAlignment RightTop
      {
      get
        {
        JustifyTextAlignment TA = new JustifyTextAlignment();
        TA.Horizontal.Right = true;
        TA.Vertical.Top = true;
        return TA;
        }
      }
    
    public static JustifyTextAlignment RightCenter
      {
      get
        {
        JustifyTextAlignment TA = new JustifyTextAlignment();
        TA.Horizontal.Right = true;
        TA.Vertical.Center = true;
        return TA;
        }
      }
    
    public static JustifyTextAlignment RightBottom
      {
      get
        {
        JustifyTextAlignment TA = new JustifyTextAlignment();
        TA.Horizontal.Right = true;
        TA.Vertical.Bottom = true;
        return TA;
        }
      }

    /// <summary>
    /// The Justify presets set the Horizontal.Justify flag. Texter.IsJustified reports true only
    /// for a JustifyTextAlignment with this flag set.
    /// </summary>
    public static JustifyTextAlignment JustifyTop
      {
      get
        {
        JustifyTextAlignment TA = new JustifyTextAlignment();
        TA.Horizontal.Justify = true;
        TA.Vertical.Top = true;
        return TA;
        }
      }
    
    public static JustifyTextAlignment JustifyCenter
      {
      get
        {
        JustifyTextAlignment TA = new JustifyTextAlignment();
        TA.Horizontal.Justify = true;
        TA.Vertical.Center = true;
        return TA;
        }
      }
    
    public static JustifyTextAlignment JustifyBottom
      {
      get
        {
        JustifyTextAlignment TA = new JustifyTextAlignment();
        TA.Horizontal.Justify = true;
        TA.Vertical.Bottom = true;
        return TA;
        }
      }

    }

  //------------------------------------------------------------------------------------------------------------------------------------------------------

  public class StandardTextAlignment : TextAlignment
    {
    /// <summary>
    /// These parts are assigned only in the constructor and never replaced, because Copy writes
    /// into them. That keeps the Changed subscriptions made there attached for the object's
    /// lifetime.
    /// </summary>
    private HorizontalAlignment _Horizontal;
    private VerticalAlignment _Vertical;
    /// <summary>
    /// Subscribes to both parts so a change to either is re-raised as this object's Changed through
    /// the inherited TriggerChanged. This is how Texter learns of alignment edits.
    /// </summary>
    public StandardTextAlignment()
      {
      _Horizontal = new HorizontalAlignment();
      _Horizontal.Changed += HorizontalAlignmentChangedHandler;
      _Vertical = new VerticalAlignment();
      _Vertical.Changed += VerticalAlignmentChangedHandler;
      }
    private void HorizontalAlignmentChangedHandler()
      {
      TriggerChanged();
      }
    private void VerticalAlignmentChangedHandler()
      {
      TriggerChanged();
      }
    /// <summary>
    /// Copies both parts' flags into the existing parts. VerticalAlignment.Copy raises no Changed,
    /// so TriggerChanged is called once at the end to announce the whole copy.
    /// </summary>
    public void Copy(StandardTextAlignment aSource)
      {
      StandardTextAlignment Source = (StandardTextAlignment) aSource;
      _Horizontal.Copy(Source._Horizontal);
      _Vertical.Copy(Source._Vertical);
      TriggerChanged();
      }
    /// <summary>
    /// The new object starts with the default flags (vertical Top), and Copy then overwrites them.
    /// Its Changed fires during Copy before any caller could have subscribed.
    /// </summary>
    public StandardTextAlignment Clone()
      {
      StandardTextAlignment Result = new StandardTextAlignment();
      Result.Copy(this);
      return Result;
      }
    /// <summary>
    /// These return the live parts, so setting a flag on them changes this alignment and raises
    /// Changed.
    /// </summary>
    public HorizontalAlignment Horizontal { get { return _Horizontal; } }
    public VerticalAlignment Vertical { get { return _Vertical; } }
    }

  //------------------------------------------------------------------------------------------------------------------------------------------------------

  public sealed class StandardTextAlignments
    {
    /// <summary>
    /// Private constructor; the class only exposes static presets.
    /// </summary>
    private StandardTextAlignments()
      {
      }

    /// <summary>
    /// Each getter returns a new StandardTextAlignment. Because VerticalAlignment setters clear the
    /// other flags first, exactly one vertical flag ends up set.
    /// </summary>
    public static StandardTextAlignment LeftTop
      {
      get
        {
        StandardTextAlignment TA = new StandardTextAlignment();
        TA.Horizontal.Left = true;
        TA.Vertical.Top = true;
        return TA;
        }
      }
    public static StandardTextAlignment CenterTop
      {
      get
        {
        StandardTextAlignment TA = new StandardTextAlignment();
        TA.Horizontal.Center = true;
        TA.Vertical.Top = true;
        return TA;
        }
      }
    public static StandardTextAlignment RightTop
      {
      get
        {
        StandardTextAlignment TA = new StandardTextAlignment();
        TA.Horizontal.Right = true;
        TA.Vertical.Top = true;
        return TA;
        }
      }

    public static StandardTextAlignment RightCenter
      {
      get
        {
        StandardTextAlignment TA = new StandardTextAlignment();
        TA.Horizontal.Right = true;
        TA.Vertical.Center = true;
        return TA;
        }
      }
    public static StandardTextAlignment RightBottom
      {
      get
        {
        StandardTextAlignment TA = new StandardTextAlignment();
        TA.Horizontal.Right = true;
        TA.Vertical.Bottom = true;
        return TA;
        }
      }
    public static StandardTextAlignment CenterBottom
      {
      get
        {
        StandardTextAlignment TA = new StandardTextAlignment();
        TA.Horizontal.Center = true;
        TA.Vertical.Bottom = true;
        return TA;
        }
      }

    public static StandardTextAlignment LeftBottom
      {
      get
        {
        StandardTextAlignment TA = new StandardTextAlignment();
        TA.Horizontal.Left = true;
        TA.Vertical.Bottom = true;
        return TA;
        }
      }
    
    public static StandardTextAlignment LeftCenter
      {
      get
        {
        StandardTextAlignment TA = new StandardTextAlignment();
        TA.Horizontal.Left = true;
        TA.Vertical.Center = true;
        return TA;
        }
      }
    
    public static StandardTextAlignment CenterCenter
      {
      get
        {
        StandardTextAlignment TA = new StandardTextAlignment();
        TA.Horizontal.Center = true;
        TA.Vertical.Center = true;
        return TA;
        }
      }
    }

  //------------------------------------------------------------------------------------------------------------------------------------------------------

  public class VerticalAlignment
    {
    /// <summary>
    /// Exactly one of the three flags is true. The constructor starts with Top, and each setter
    /// clears all three before setting its own.
    /// </summary>
    private bool _Top;
    private bool _Center;
    private bool _Bottom;
    private VerticalAlignmentChangedDelegate _ChangedDelegate;
    /// <summary>
    /// Virtual so a subclass can clear further flags. It raises no Changed; the calling setter
    /// raises it after the new flag is set.
    /// </summary>
    protected virtual void Clear()
      {
      _Top = false;
      _Center = false;
      _Bottom = false;
      }
    /// <summary>
    /// Copies the flags directly, bypassing the setters, so no Changed is raised here.
    /// StandardTextAlignment.Copy raises its own.
    /// </summary>
    public void Copy(VerticalAlignment aVerticalAlignment)
      {
      _Top = aVerticalAlignment._Top;
      _Center = aVerticalAlignment._Center;
      _Bottom = aVerticalAlignment._Bottom;
      }
    public VerticalAlignment() : base()
      {
      _Top = true;
      }
    public bool Top
      {
      get { return _Top; }
      // Only true is accepted, since a flag cannot be turned off without choosing another.
      // Assigning true raises Changed even when Top was already set; Center and Bottom behave the
      // same way.
      set
        {
        if(!value)
          { throw new Exception(GetType().FullName + ".set_Left(): Cannot be set to false."); }
        Clear();
        _Top = value;
        TriggerChanged();
        }
      }
    public bool Center
      {
      get { return _Center; }
      set
        {
        if(!value)
          { throw new Exception(GetType().FullName + ".set_Left(): Cannot be set to false."); }
        Clear();
        _Center = value;
        TriggerChanged();
        }
      }
    public bool Bottom
      {
      get { return _Bottom; }
      set
        {
        if(!value)
          { throw new Exception(GetType().FullName + ".set_Left(): Cannot be set to false."); }
        Clear();
        _Bottom = value;
        TriggerChanged();
        }
      }
    /// <summary>
    /// Invokes subscribers only when at least one is attached.
    /// </summary>
    protected void TriggerChanged()
      {
      if(_ChangedDelegate != null)
        { _ChangedDelegate(); }
      }
    /// <summary>
    /// Handlers are kept in _ChangedDelegate through the Delegator helper rather than in a
    /// field-like event.
    /// </summary>
    public event VerticalAlignmentChangedDelegate Changed
      {
      add
        { _ChangedDelegate = (VerticalAlignmentChangedDelegate) Delegator.Add(_ChangedDelegate, value); }
      remove
        { _ChangedDelegate = (VerticalAlignmentChangedDelegate) Delegator.Remove(_ChangedDelegate, value); }
      }
    }

  //------------------------------------------------------------------------------------------------------------------------------------------------------

  public class Texter
    {
    private Font _Font;
    private string _Text;
    private TextAlignment _TextAlignment;
    private AutoSize _AutoSize;
    private int _LineCount;
    private TextWrap _TextWrap;
    /// <summary>
    /// Stays null until Margins is first read or assigned non-null. HasMargins relies on this to
    /// tell whether margins exist.
    /// </summary>
    private Margins _Margins;
    /// <summary>
    /// There is one delegate per event. Each Trigger method invokes its own delegate only when a
    /// handler is attached.
    /// </summary>
    private TexterAutoSizeChangedDelegate _AutoSizeChangedDelegate;
    private TexterFontChangedDelegate _FontChangedDelegate;
    private TexterLineCountChangedDelegate _LineCountChangedDelegate;
    private TexterMarginsChangedDelegate _MarginsChangedDelegate;
    private TexterTextAlignmentChangedDelegate _TextAlignmentChangedDelegate;
    private TexterTextChangedDelegate _TextChangedDelegate;
    private TexterTextWrapChangedDelegate _TextWrapChangedDelegate;

    /// <summary>
    /// Starts with a line count of one, empty text, the font from TackleBox.Fonts, a
    /// StandardTextAlignment and an AutoSize. It subscribes to the last two so their edits surface
    /// as Texter events.
    /// </summary>
    public Texter() : base()
      {
      _AutoSize = new AutoSize();
      _AutoSize.Changed += AutoSizeChangedHandler;
      _LineCount = 1;
      _Font = TackleBox.Fonts.Font;
      _Text = string.Empty;
      _TextAlignment = new StandardTextAlignment();
      _TextAlignment.Changed += TextAlignmentChangedHandler;
      }

    /// <summary>
    /// These relay handlers turn part-level events into this object's events and drop the sender
    /// argument.
    /// </summary>
    private void AutoSizeChangedHandler(AutoSize aAutoSize)
      {
      TriggerAutoSizeChanged();
      }
    private void MarginsChangedHandler(Margins aMargins)
      {
      TriggerMarginsChanged();
      }
    private void TextAlignmentChangedHandler()
      {
      TriggerTextAlignmentChanged();
      }

    public AutoSize AutoSize
      {
      get { return _AutoSize; }
      // Null is refused. The value is copied into the owned AutoSize rather than replacing it, so
      // the constructor's subscription stays attached. This setter raises no event itself.
      set
        {
        if(value == null)
          { throw new Exception(GetType().FullName + string.Format(".set_AutoSize(): Cannot set AutoSize to null")); }
        _AutoSize.Copy(value);
        }
      }

    public Font Font
      {
      get { return _Font; }
      // Stores a clone of the given font, so later changes to or disposal of the caller's Font do
      // not reach this Texter. FontChanged is raised on every assignment.
      set
        {
        _Font = (Font) value.Clone();
        TriggerFontChanged();
        }
      }

    public bool HasMargins
      {
      // Tests for margins without creating an instance, as reading Margins would.
      get { return _Margins != null; }
      }

    public int LineCount
      {
      get { return _LineCount; }
      // Zero is rejected. The event receives the new value first, then the old one, and fires even
      // when the value is unchanged. For example, changing 1 to 3 raises LineCountChanged(3, 1).
      set
        {
        if(value == 0)
          { throw new Exception(GetType().FullName + ".set_LineCount(): LineCount cannot be zero."); }
        int TempOldValue = _LineCount;
        int TempValue = value;
        _LineCount = value;
        TriggerLineCountChanged(TempValue, TempOldValue);
        }
      }

    public Margins Margins
      {
      // The first read creates a Margins and subscribes to it, so merely reading Margins makes
      // HasMargins true. Creation raises no MarginsChanged.
      get
        {
        if(_Margins == null)
          {
          _Margins = new Margins();
          _Margins.Changed += MarginsChangedHandler;
          }
        return _Margins;
        }
      // Null removes the margins: it unsubscribes before dropping the reference and raises
      // MarginsChanged only if margins existed. A non-null value is copied into the owned instance
      // through the getter, which creates that instance first if needed.
      set
        {
        if(value == null)
          {
          if(_Margins != null)
            {
            _Margins.Changed -= MarginsChangedHandler;
            _Margins = null;
            TriggerMarginsChanged();
            }
          }
        else
          { Margins.Copy(value); }
        }
      }
    
    public string Text
      {
      get { return _Text; }
      // Assigns without a null check and raises TextChanged on every assignment.
      set
        {
        _Text = value;
        TriggerTextChanged();
        }
      }
    
    public TextAlignment TextAlignment
      {
      get { return _TextAlignment; }
      // Unlike AutoSize, the given object itself is kept, not copied. The handler moves from the
      // old alignment to the new one, so only the current alignment can raise
      // TextAlignmentChanged. Later edits made through the caller's reference reach this Texter.
      set
        {
        if(value == null)
          { throw new Exception(GetType().FullName + ".set_TextAlignment(): value is null."); }
        _TextAlignment.Changed -= TextAlignmentChangedHandler;
        _TextAlignment = value;
        _TextAlignment.Changed += TextAlignmentChangedHandler;
        TriggerTextAlignmentChanged();
        }
      }
    
    public TextWrap TextWrap
      {
      get { return _TextWrap; }
      // Raises TextWrapChanged on every assignment, even when the value is the same.
      set
        {
        _TextWrap = value;
        TriggerTextWrapChanged();
        }
      }

    public bool IsJustified
      {
      get
        {
        // Only a JustifyTextAlignment carries a Justify flag here, so any other alignment counts
        // as not justified.
        if(_TextAlignment is JustifyTextAlignment)
          {
          JustifyAlignment HorizontalAlignment = ((JustifyTextAlignment) _TextAlignment).Horizontal;
          return HorizontalAlignment.Justify;
          }
        return false;
        }
      }

    public bool IsLeftAligned
      {
      get
        {
        // Assumes the alignment is either a JustifyTextAlignment or a StandardTextAlignment; any
        // other TextAlignment subclass makes the cast in the else branch throw. IsCenterAligned
        // and IsRightAligned follow the same pattern.
        if(_TextAlignment is JustifyTextAlignment)
          {
          JustifyAlignment HorizontalAlignment = ((JustifyTextAlignment) _TextAlignment).Horizontal;
          return HorizontalAlignment.Left;
          }
        else
          {
          HorizontalAlignment HorizontalAlignment = ((StandardTextAlignment) _TextAlignment).Horizontal;
          return HorizontalAlignment.Left;
          }
        }
      }

    public bool IsCenterAligned
      {
      get
        {
        if(_TextAlignment is JustifyTextAlignment)
          {
          JustifyAlignment HorizontalAlignment = ((JustifyTextAlignment) _TextAlignment).Horizontal;
          return HorizontalAlignment.Center;
          }
        else
          {
          HorizontalAlignment HorizontalAlignment = ((StandardTextAlignment) _TextAlignment).Horizontal;
          return HorizontalAlignment.Center;
          }
        }
      }

    public bool IsRightAligned
      {
      get
        {
        if(_TextAlignment is JustifyTextAlignment)
          {
          JustifyAlignment HorizontalAlignment = ((JustifyTextAlignment) _TextAlignment).Horizontal;
          return HorizontalAlignment.Right;
          }
        else
          {
          HorizontalAlignment HorizontalAlignment = ((StandardTextAlignment) _TextAlignment).Horizontal;
          return HorizontalAlignment.Right;
          }
        }
      }

    private void TriggerAutoSizeChanged()
      {
      if(_AutoSizeChangedDelegate != null)
        { _AutoSizeChangedDelegate(); }
      }
    /// <summary>
    /// Custom add and remove keep handlers in the private delegate field through Delegator. The
    /// other events below work the same way.
    /// </summary>
    public event TexterAutoSizeChangedDelegate AutoSizeChanged
      {
      add
        { _AutoSizeChangedDelegate = (TexterAutoSizeChangedDelegate) Delegator.Add(_AutoSizeChangedDelegate, value); }
      remove
        { _AutoSizeChangedDelegate = (TexterAutoSizeChangedDelegate) Delegator.Remove(_AutoSizeChangedDelegate, value); }
      }

    private void TriggerFontChanged()
      {
      if(_FontChangedDelegate != null)
        { _FontChangedDelegate(); }
      }
    public event TexterFontChangedDelegate FontChanged
      {
      add
        { _FontChangedDelegate = (TexterFontChangedDelegate) Delegator.Add(_FontChangedDelegate, value); }
      remove
        { _FontChangedDelegate = (TexterFontChangedDelegate) Delegator.Remove(_FontChangedDelegate, value); }
      }

    /// <summary>
    /// Passes the new value before the old one, in the order the LineCount setter supplies them.
    /// </summary>
    private void TriggerLineCountChanged(int aNewValue, int aOldValue)
      {
      if(_LineCountChangedDelegate != null)
        { _LineCountChangedDelegate(aNewValue, aOldValue); }
      }
    public event TexterLineCountChangedDelegate LineCountChanged
      {
      add
        { _LineCountChangedDelegate = (TexterLineCountChangedDelegate) Delegator.Add(_LineCountChangedDelegate, value); }
      remove
        { _LineCountChangedDelegate = (TexterLineCountChangedDelegate) Delegator.Remove(_LineCountChangedDelegate, value); }
      }

    private void TriggerMarginsChanged()
      {
      if(_MarginsChangedDelegate != null)
        { _MarginsChangedDelegate(); }
      }
    public event TexterMarginsChangedDelegate MarginsChanged
      {
      add
        { _MarginsChangedDelegate = (TexterMarginsChangedDelegate) Delegator.Add(_MarginsChangedDelegate, value); }
      remove
        { _MarginsChangedDelegate = (TexterMarginsChangedDelegate) Delegator.Remove(_MarginsChangedDelegate, value); }
      }

    private void TriggerTextAlignmentChanged()
      {
      if(_TextAlignmentChangedDelegate != null)
        { _TextAlignmentChangedDelegate(); }
      }
    public event TexterTextAlignmentChangedDelegate TextAlignmentChanged
      {
      add
        { _TextAlignmentChangedDelegate = (TexterTextAlignmentChangedDelegate) Delegator.Add(_TextAlignmentChangedDelegate, value); }
      remove
        { _TextAlignmentChangedDelegate = (TexterTextAlignmentChangedDelegate) Delegator.Remove(_TextAlignmentChangedDelegate, value); }
      }

    private void TriggerTextChanged()
      {
      if(_TextChangedDelegate != null)
        { _TextChangedDelegate(); }
      }
    public event TexterTextChangedDelegate TextChanged
      {
      add
        { _TextChangedDelegate = (TexterTextChangedDelegate) Delegator.Add(_TextChangedDelegate, value); }
      remove
        { _TextChangedDelegate = (TexterTextChangedDelegate) Delegator.Remove(_TextChangedDelegate, value); }
      }

    private void TriggerTextWrapChanged()
      {
      if(_TextWrapChangedDelegate != null)
        { _TextWrapChangedDelegate(); }
      }
    public event TexterTextWrapChangedDelegate TextWrapChanged
      {
      add
        { _TextWrapChangedDelegate = (TexterTextWrapChangedDelegate) Delegator.Add(_TextWrapChangedDelegate, value); }
      remove
        { _TextWrapChangedDelegate = (TexterTextWrapChangedDelegate) Delegator.Remove(_TextWrapChangedDelegate, value); }
      }
    }
  }
