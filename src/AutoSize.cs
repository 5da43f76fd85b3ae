/*
 * Holds auto-sizing settings: whether width and height size automatically, plus a minimum width
 * and height. Every property setter stores its value, raises its own specific event, then raises
 * Changed, even when the value is unchanged. Copy, On and Off all assign through the setters, so
 * each property they set raises both events.
 */
namespace quavono
{
public class AutoSize
{
    private bool _Height;
    private bool _Width;

    private int _MinimumWidth;
    private int _MinimumHeight;

    private AutoSizeAutoWidthChangedDelegate _AutoWidthChangedDelegate;
    private AutoSizeAutoHeightChangedDelegate _AutoHeightChangedDelegate;
    private AutoSizeMinimumWidthChangedDelegate _MinimumWidthChangedDelegate;
    private AutoSizeMinimumHeightChangedDelegate _MinimumHeightChangedDelegate;
    private AutoSizeChangedDelegate _ChangedDelegate;

    public AutoSize()
    {
    }

    public void Copy(AutoSize aAutoSize)
    {
        // Reads the source's fields directly but assigns through this object's setters, so four
        // specific events and four Changed events fire even when nothing differs.
        this.Height = aAutoSize._Height;
        this.Width = aAutoSize._Width;
        this.MinimumHeight = aAutoSize._MinimumHeight;
        this.MinimumWidth = aAutoSize._MinimumWidth;
    }

    /// <summary>
    /// Sets height before width, raising AutoHeightChanged, Changed, AutoWidthChanged and Changed
    /// in that order; Off does the same with false.
    /// </summary>
    public void On()
    {
        this.Height = true;
        this.Width = true;
    }

    public void Off()
    {
        this.Height = false;
        this.Width = false;
    }

    /// <summary>
    /// IsOn and IsOff are exact opposites, and either axis alone counts as on.
    /// </summary>
    public bool IsOn
    {
        get
        {
            return(_Height || _Width);
        }
    }

    public bool IsOff
    {
        get
        {
            return(!_Height && !_Width);
        }
    }

    public bool Width
    {
        get
        {
            return(this._Width);
        }

        set
        {
            // The previous value is captured before the field is overwritten so listeners can
            // receive both values.
            bool oldValue = _Width;
            bool newValue = value;

            this._Width = value;

            TriggerAutoWidthChanged(newValue, oldValue);

            TriggerChanged();
        }
    }

    public bool Height
    {
        get
        {
            return(this._Height);
        }

        set
        {
            bool oldValue = _Height;
            bool newValue = value;

            this._Height = value;

            TriggerAutoHeightChanged(newValue, oldValue);

            TriggerChanged();
        }
    }

    public int MinimumWidth
    {
        get
        {
            return(_MinimumWidth);
        }

        set
        {
            int oldValue = _MinimumWidth;
            int newValue = value;

            // There is no range check, so any int, including a negative one, is stored and
            // reported.
            _MinimumWidth = value;

            TriggerMinimumWidthChanged(newValue, oldValue);

            TriggerChanged();
        }
    }

    public int MinimumHeight
    {
        get
        {
            return(_MinimumHeight);
        }

        set
        {
            int oldValue = _MinimumHeight;
            int newValue = value;

            _MinimumHeight = value;

            TriggerMinimumHeightChanged(newValue, oldValue);

            TriggerChanged();
        }
    }

    /// <summary>
    /// Silent when no listener is attached; the same null check guards every Trigger method in this
    /// class.
    /// </summary>
    private void TriggerAutoWidthChanged(bool aOldValue, bool aNewValue)
    {
        if (null != _AutoWidthChangedDelegate)
        {
            _AutoWidthChangedDelegate(this, aOldValue, aNewValue);
        }
    }

    public event AutoSizeAutoWidthChangedDelegate AutoWidthChanged
    {
        add
        {
            // Pass the value back to the delegate.
            this._AutoWidthChangedDelegate = 
              (AutoSizeAutoWidthChangedDelegate)Delegator.Add(this._AutoWidthChangedDelegate, value);
        }

        remove
        {
            // Pass the value back to the delegate.
            this._AutoWidthChangedDelegate = 
              (AutoSizeAutoWidthChangedDelegate)Delegator.Remove(this._AutoWidthChangedDelegate, value);
        }

    }

    private void TriggerAutoHeightChanged(bool aOldValue, bool aNewValue)
    {
        if (null != _AutoHeightChangedDelegate)
        {
            _AutoHeightChangedDelegate(this, aOldValue, aNewValue);
        }
    }

    public event AutoSizeAutoHeightChangedDelegate AutoHeightChanged
    {
        add
        {
            // Pass the value back to the delegate.
            this._AutoHeightChangedDelegate = 
              (AutoSizeAutoHeightChangedDelegate)Delegator.Add(this._AutoHeightChangedDelegate, value);
        }

        remove
        {
            // Pass the value back to the delegate.
            this._AutoHeightChangedDelegate = 
              (AutoSizeAutoHeightChangedDelegate)Delegator.Remove(this._AutoHeightChangedDelegate, value);
        }

    }

    private void TriggerMinimumWidthChanged(int aOldValue, int aNewValue)
    {
        if (null != _MinimumWidthChangedDelegate)
        {
            _MinimumWidthChangedDelegate(this, aOldValue, aNewValue);
        }
    }

    public event AutoSizeMinimumWidthChangedDelegate MinimumWidthChanged
    {
        add
        {
            // Pass the value back to the delegate.
            this._MinimumWidthChangedDelegate = 
              (AutoSizeMinimumWidthChangedDelegate)Delegator.Add(this._MinimumWidthChangedDelegate, value);
        }

        remove
        {
            // Pass the value back to the delegate.
            this._MinimumWidthChangedDelegate = 
              (AutoSizeMinimumWidthChangedDelegate)Delegator.Remove(this._MinimumWidthChangedDelegate, value);
        }

    }

    private void TriggerMinimumHeightChanged(int aOldValue, int aNewValue)
    {
        if (null != _MinimumHeightChangedDelegate)
        {
            _MinimumHeightChangedDelegate(this, aOldValue, aNewValue);
        }
    }

    public event AutoSizeMinimumHeightChangedDelegate MinimumHeightChanged
    {
        add
        {
            // Pass the value back to the delegate.
            this._MinimumHeightChangedDelegate = 
              (AutoSizeMinimumHeightChangedDelegate)Delegator.Add(this._MinimumHeightChangedDelegate, value);
        }

        remove
        {
            // Pass the value back to the delegate.
            this._MinimumHeightChangedDelegate = 
              (AutoSizeMinimumHeightChangedDelegate)Delegator.Remove(this._MinimumHeightChangedDelegate, value);
        }

    }

    /// <summary>
    /// Passes only this object, so Changed listeners read the current values from the properties;
    /// it runs after the specific event in every setter.
    /// </summary>
    private void TriggerChanged()
    {
        if (null != _ChangedDelegate)
        {
            _ChangedDelegate(this);
        }
    }

    /// <summary>
    /// Each event keeps its own delegate field, which the accessors combine and remove through
    /// Delegator.
    /// </summary>
    public event AutoSizeChangedDelegate Changed
    {
        add
        {
            // Pass the value back to the delegate.
            this._ChangedDelegate = 
              (AutoSizeChangedDelegate)Delegator.Add(this._ChangedDelegate, value);
        }

        remove
        {
            // Pass the value back to the delegate.
            this._ChangedDelegate = 
              (AutoSizeChangedDelegate)Delegator.Remove(this._ChangedDelegate, value);
        }
    }
}
}
