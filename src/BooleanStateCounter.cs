/*
 * Turns repeated boolean sets into a nested state. In the default IncrementOnFalse mode each false
 * set adds one, each true set removes one down to zero, and Value is true only at zero.
 * IncrementOnTrue reverses the sense. The Value setter raises Changed only when the reported state
 * actually flips.
 */
namespace quavono
{
public class BooleanStateCounter
{
    private int _Counter;
    private bool _IncrementOnFalse;

    private BooleanStateCounterValueChangedDelegate _ChangedDelegate;

    public BooleanStateCounter()
    {
        this._IncrementOnFalse = true;
        this._Counter = 0;
    }

    /// <summary>
    /// The count starts at zero, so in the default mode a false argument gives count 1 and a true
    /// one leaves it at 0.
    /// </summary>
    public BooleanStateCounter(bool aValue) : this()
    {
        SetState(aValue);
    }

    private bool GetState()
    {
        if (this._IncrementOnFalse)
        {
            return(0 == this._Counter);
        }
        return(!(0 == this._Counter));
    }

    /// <summary>
    /// In the default mode, setting false, false, true gives counts 1, 2, 1, so Value stays false
    /// until a second true reaches 0; further trues at 0 do nothing.
    /// </summary>
    private void SetState(bool aValue)
    {
        if (this._IncrementOnFalse)
        {
            if (!aValue)
            {
                this._Counter ++;
                return;
            }

            if (this._Counter > 0)
            {
                this._Counter --;
                return;
            }
        }
        else
        {
            if (aValue)
            {
                this._Counter ++;
                return;
            }

            if (this._Counter > 0)
            {
                this._Counter --;
            }
        }
    }

    /// <summary>
    /// Copies only the count and keeps this object's own increment mode.
    /// </summary>
    public void Copy(BooleanStateCounter aSource)
    {
        this._Counter = aSource._Counter;
    }

    public bool IncrementOnTrue
    {
        get
        {
            return(!this._IncrementOnFalse);
        }

        // Switching mode keeps the count, so the reported Value flips at once without raising
        // Changed.
        set
        {
            this._IncrementOnFalse = !value;
        }
    }

    public bool IncrementOnFalse
    {
        get
        {
            return(this._IncrementOnFalse);
        }

        set
        {
            this._IncrementOnFalse = value;
        }
    }

    public bool Value
    {
        get
        {
            return(GetState());
        }

        set
        {
            bool oldValue = this.Value;

            this.SetState(value);

            if (Value != oldValue)
            {
                TriggerChanged(Value, oldValue);
            }
        }
    }

    public void TriggerChanged(bool aNewValue, bool aOldValue)
    {
        if (null != this._ChangedDelegate)
        {
            this._ChangedDelegate(aNewValue, aOldValue);
        }
    }

    public event BooleanStateCounterValueChangedDelegate Changed
    {
        add
        {
            // Pass the value back to the delegate.
            this._ChangedDelegate = 
              (BooleanStateCounterValueChangedDelegate)Delegator.Add(this._ChangedDelegate, value);
        }

        remove
        {
            // Pass the value back to the delegate.
            this._ChangedDelegate = 
              (BooleanStateCounterValueChangedDelegate)Delegator.Remove(this._ChangedDelegate, value);
        }
    }
}
}
