/*
 * Holds a menu button's colours in three DisplayedColorState groups, for fill, border and text.
 * Each group has a colour and a Show flag for the normal, hot, disabled and displayed states. The
 * properties map one to one onto those groups, and each setter stores its value before calling
 * TriggerChanged, so whatever reacts to the change reads the new value. MenuButtonPainter uses the
 * Show flags to decide whether a state's colour applies at all, and the theme subclasses fill in
 * the colours in their constructors.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace quavono
{
public class MenuButtonColors: ControlColors
{
    #region Elements

    private DisplayedColorState _Text;
    private DisplayedColorState _Border;
    private DisplayedColorState _Fill;

    #endregion

    #region Generic

    /// <summary>
    /// Borders are switched off for the normal and disabled states, so by default an idle or
    /// disabled button draws no border. Only hot or displayed buttons can draw one.
    /// </summary>
    public MenuButtonColors()
    {
        _Text = new DisplayedColorState();
        _Border = new DisplayedColorState();
        _Fill = new DisplayedColorState();
        _Border.ShowNormal = false;
        _Border.ShowDisabled = false;
        // ShowHotCounter is given true three times here. The ShowHotFill, ShowHotBorder and
        // ShowHotText setters likewise each pass their flag to it.
        ShowHotCounter.Value = true;
        ShowHotCounter.Value = true;
        ShowHotCounter.Value = true;
    }

    /// <summary>
    /// The argument must be a MenuButtonColors, or the cast throws InvalidCastException. This set
    /// keeps its own three group objects and calls Copy on each one, rather than taking over the
    /// other set's groups.
    /// </summary>
    protected override void InternalCopy(ControlColors aControlColors)
    {
        MenuButtonColors theMenuButtonColors = (MenuButtonColors)aControlColors;
        _Fill.Copy(theMenuButtonColors._Fill);
        _Border.Copy(theMenuButtonColors._Border);
        _Text.Copy(theMenuButtonColors._Text);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Normal-state fill. MenuButtonPainter also paints it under a translucent hot or displayed
    /// fill.
    /// </summary>
    public Color Fill
    {
        get {return _Fill.Normal;}
        set {
            _Fill.Normal = value;
            TriggerChanged();
        }
    }

    public Color HotFill
    {
        get {return _Fill.Hot;}
        set {
            _Fill.Hot = value;
            TriggerChanged();
        }
    }

    public Color DisabledFill
    {
        get {return _Fill.Disabled;}
        set {
            _Fill.Disabled = value;
            TriggerChanged();
        }
    }

    public Color DisplayedFill
    {
        get {return _Fill.Displayed;}
        set {
            _Fill.Displayed = value;
            TriggerChanged();
        }
    }

    /// <summary>
    /// Show flags decide whether a state uses its colour. When a state's flag is off, the painter
    /// falls back to the next state in its order.
    /// </summary>
    public bool ShowFill
    {
        get {return _Fill.ShowNormal;}
        set {
            _Fill.ShowNormal = value;
            TriggerChanged();
        }
    }

    /// <summary>
    /// Besides updating the fill group, the setter passes the value on to ShowHotCounter, as the
    /// ShowHotBorder and ShowHotText setters do.
    /// </summary>
    public bool ShowHotFill
    {
        get {return _Fill.ShowHot;}
        set {
            _Fill.ShowHot = value;
            ShowHotCounter.Value = value;
            TriggerChanged();
        }
    }

    public bool ShowDisabledFill
    {
        get {return _Fill.ShowDisabled;}
        set {
            _Fill.ShowDisabled = value;
            TriggerChanged();
        }
    }

    public bool ShowDisplayedFill
    {
        get {return _Fill.ShowDisplayed;}
        set {
            _Fill.ShowDisplayed = value;
            TriggerChanged();
        }
    }

    /// <summary>
    /// Border and DisabledBorder draw only once ShowBorder or ShowDisabledBorder is turned on,
    /// since the constructor turns both off.
    /// </summary>
    public Color Border
    {
        get {return _Border.Normal;}
        set {
            _Border.Normal = value;
            TriggerChanged();
        }
    }

    public Color HotBorder
    {
        get {return _Border.Hot;}
        set {
            _Border.Hot = value;
            TriggerChanged();
        }
    }

    public Color DisabledBorder
    {
        get {return _Border.Disabled;}
        set {
            _Border.Disabled = value;
            TriggerChanged();
        }
    }

    public Color DisplayedBorder
    {
        get {return _Border.Displayed;}
        set {
            _Border.Displayed = value;
            TriggerChanged();
        }
    }

    public bool ShowBorder
    {
        get {return _Border.ShowNormal;}
        set {
            _Border.ShowNormal = value;
            TriggerChanged();
        }
    }

    public bool ShowHotBorder
    {
        get {return _Border.ShowHot;}
        set {
            _Border.ShowHot = value;
            ShowHotCounter.Value = value;
            TriggerChanged();
        }
    }

    public bool ShowDisabledBorder
    {
        get {return _Border.ShowDisabled;}
        set {
            _Border.ShowDisabled = value;
            TriggerChanged();
        }
    }

    /// <summary>
    /// With ShowDisplayedBorder off, a displayed button draws no border at all. MenuButtonPainter
    /// does not fall back to the hot or normal border in that state.
    /// </summary>
    public bool ShowDisplayedBorder
    {
        get {return _Border.ShowDisplayed;}
        set {
            _Border.ShowDisplayed = value;
            TriggerChanged();
        }
    }

    /// <summary>
    /// Text colours, which MenuButtonPainter picks with the same state priority as the fill.
    /// </summary>
    public Color Text
    {
        get {return _Text.Normal;}
        set {
            _Text.Normal = value;
            TriggerChanged();
        }
    }

    public Color HotText
    {
        get {return _Text.Hot;}
        set {
            _Text.Hot = value;
            TriggerChanged();
        }
    }

    public Color DisabledText
    {
        get {return _Text.Disabled;}
        set {
            _Text.Disabled = value;
            TriggerChanged();
        }
    }

    public Color DisplayedText
    {
        get {return _Text.Displayed;}
        set {
            _Text.Displayed = value;
            TriggerChanged();
        }
    }

    public bool ShowText
    {
        get {return _Text.ShowNormal;}
        set {
            _Text.ShowNormal = value;
            TriggerChanged();
        }
    }

    public bool ShowHotText
    {
        get {return _Text.ShowHot;}
        set {
            _Text.ShowHot = value;
            ShowHotCounter.Value = value;
            TriggerChanged();
        }
    }

    public bool ShowDisabledText
    {
        get {return _Text.ShowDisabled;}
        set {
            _Text.ShowDisabled = value;
            TriggerChanged();
        }
    }

    public bool ShowDisplayedText
    {
        get {return _Text.ShowDisplayed;}
        set {
            _Text.ShowDisplayed = value;
            TriggerChanged();
        }
    }

    #endregion
}
}
