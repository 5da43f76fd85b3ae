/*
 * Turns arrow-key presses on a Keyboard into Next and Previous events: up and left raise Previous,
 * and down and right raise Next. Setting Enabled true subscribes the four key handlers, and
 * setting it false removes them. The Handle flags mark up or down presses as handled on the
 * keyboard after the event is raised. The Ignore flags stop left or right presses from raising
 * anything.
 */
namespace quavono
{
public class ArrowKeyNavigator
{
    private Keyboard _Keyboard;

    private bool _Enabled;

    private ArrowKeyNavigatorNextDelegate _NextDelegate;
    private ArrowKeyNavigatorPreviousDelegate _PreviousDelegate;

    /// <summary>
    /// Handle flags only decide ControlKeyEventHandled and never stop the event; Ignore flags
    /// suppress the left or right event entirely.
    /// </summary>
    private bool _HandleUpArrowKey = false;
    private bool _HandleDownArrowKey = false;
    private bool _IgnoreLeftArrowKey = false;
    private bool _IgnoreRightArrowKey = false;

    /// <summary>
    /// The navigator does nothing until Enabled is set true; the constructor only stores the
    /// keyboard.
    /// </summary>
    public ArrowKeyNavigator(Keyboard aKeyboard)
    {
        this._Keyboard = aKeyboard;
    }

    private void UpArrowKeyDownHandler(Key aKey)
    {
        // Previous fires whether or not HandleUpArrowKey is set; the flag only reports the key as
        // handled afterwards.
        TriggerPrevious();

        if (_HandleUpArrowKey)
        {
            _Keyboard.ControlKeyEventHandled = true;
        }
    }

    private void LeftArrowKeyDownHandler(Key aKey)
    {
        if (!_IgnoreLeftArrowKey)
        {
            TriggerPrevious();
        }
    }

    private void DownArrowKeyDownHandler(Key aKey)
    {
        TriggerNext();

        if (_HandleDownArrowKey)
        {
            _Keyboard.ControlKeyEventHandled = true;
        }
    }

    private void RightArrowKeyDownHandler(Key aKey)
    {
        if (!_IgnoreRightArrowKey)
        {
            TriggerNext();
        }
    }

    private void HookKeyboard()
    {
        _Keyboard.UpArrow.KeyDown += new 
          KeyDownDelegate(UpArrowKeyDownHandler);
        _Keyboard.DownArrow.KeyDown += new 
          KeyDownDelegate(DownArrowKeyDownHandler);
        _Keyboard.LeftArrow.KeyDown += new 
          KeyDownDelegate(LeftArrowKeyDownHandler);
        _Keyboard.RightArrow.KeyDown += new 
          KeyDownDelegate(RightArrowKeyDownHandler);
    }

    private void UnhookKeyboard()
    {
        _Keyboard.UpArrow.KeyDown -= new 
          KeyDownDelegate(UpArrowKeyDownHandler);
        _Keyboard.DownArrow.KeyDown -= new 
          KeyDownDelegate(DownArrowKeyDownHandler);
        _Keyboard.LeftArrow.KeyDown -= new 
          KeyDownDelegate(LeftArrowKeyDownHandler);
        _Keyboard.RightArrow.KeyDown -= new 
          KeyDownDelegate(RightArrowKeyDownHandler);
    }

    public bool Enabled
    {
        set
        {
            // Unhooking whenever currently enabled means setting true twice does not subscribe the
            // handlers twice.
            if (_Enabled)
            {
                UnhookKeyboard();
            }

            this._Enabled = value;

            if (_Enabled)
            {
                HookKeyboard();
            }
        }

        get
        {
            return(this._Enabled);
        }
    }

    public bool HandleUpArrowKey
    {
        set
        {
            this._HandleUpArrowKey = value;
        }

        get
        {
            return(this._HandleUpArrowKey);
        }
    }

    public bool HandleDownArrowKey
    {
        set
        {
            this._HandleDownArrowKey = value;
        }

        get
        {
            return(this._HandleDownArrowKey);
        }
    }

    public bool IgnoreLeftArrowKey
    {
        set
        {
            this._IgnoreLeftArrowKey = value;
        }

        get
        {
            return(this._IgnoreLeftArrowKey);
        }
    }

    public bool IgnoreRightArrowKey
    {
        set
        {
            this._IgnoreRightArrowKey = value;
        }

        get
        {
            return(this._IgnoreRightArrowKey);
        }
    }

    /// <summary>
    /// Raises nothing when no listener is attached; the Next accessors keep the combined listeners
    /// in _NextDelegate.
    /// </summary>
    protected void TriggerNext()
    {
        if (null != _NextDelegate)
        {
            _NextDelegate();
        }
    }

    public event ArrowKeyNavigatorNextDelegate Next
    {
        add
        {
            // Pass the value back to the delegate.
            this._NextDelegate = 
              (ArrowKeyNavigatorNextDelegate)Delegator.Add(this._NextDelegate, value);
        }

        remove
        {
            // Pass the value back to the delegate.
            this._NextDelegate = 
              (ArrowKeyNavigatorNextDelegate)Delegator.Remove(this._NextDelegate, value);
        }
    }
    
    /// <summary>
    /// Mirrors TriggerNext for the Previous listeners.
    /// </summary>
    protected void TriggerPrevious()
    {
        if (null != _PreviousDelegate)
        {
            _PreviousDelegate();
        }
    }

    public event ArrowKeyNavigatorPreviousDelegate Previous
    {
        add
        {
            // Pass the value back to the delegate.
            this._PreviousDelegate = 
              (ArrowKeyNavigatorPreviousDelegate)Delegator.Add(this._PreviousDelegate, value);
        }

        remove
        {
            // Pass the value back to the delegate.
            this._PreviousDelegate = 
              (ArrowKeyNavigatorPreviousDelegate)Delegator.Remove(this._PreviousDelegate, value);
        }
    }
}
}
