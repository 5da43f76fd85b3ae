/*
 * Relays ZOrder.Changed events from a collection's controls as a single Changed event that carries
 * the control which moved. It subscribes to every control in the collection when constructed. On
 * and Off subscribe or unsubscribe all controls the collection holds at the moment of the call.
 * Add and Remove handle single controls, but only while the sensor is on.
 */
namespace quavono
{
  //--------------------------------------------------------------
  public delegate void ZOrderSensorChangedDelegate (Control aControl);
  //--------------------------------------------------------------
  public class ZOrderSensor
  {
    private ControlCollection               _Controls;
    private bool                            _On;
    private ZOrderSensorChangedDelegate     _ChangedDelegate;
    //------------------------------------
    public ZOrderSensor (ControlCollection aControls)
    {
      _Controls = aControls;
      On ();
    }
    //------------------------------------
    private void ZOrderChangedHandler (ZOrder aZOrder)
    {
      // The ZOrder carries its control, so listeners receive the control rather than the ZOrder.
      TriggerChanged (aZOrder.Control);
    }
    //------------------------------------
    public void Add (Control aControl)
    {
      // While the sensor is off, Add subscribes nothing. A later On reaches the control only if it
      // is in the watched collection by then.
      if (_On)
        aControl.ZOrder.Changed += new
          ZOrderChangedDelegate (ZOrderChangedHandler);
    }
    //------------------------------------
    public void Remove (Control aControl)
    {
      if (_On)
        aControl.ZOrder.Changed -= new
          ZOrderChangedDelegate (ZOrderChangedHandler);
    }
    //------------------------------------
    public void On ()
    {
      _On = true;
      foreach (Control lcontrol in _Controls)
        lcontrol.ZOrder.Changed += new
          ZOrderChangedDelegate (ZOrderChangedHandler);
    }
    //------------------------------------
    public void Off ()
    {
      _On = false;
      foreach (Control lcontrol in _Controls)
        lcontrol.ZOrder.Changed -= new
          ZOrderChangedDelegate (ZOrderChangedHandler);
    }
    //------------------------------------
    private void TriggerChanged (Control aControl)
    {
      if (_ChangedDelegate != null) _ChangedDelegate (aControl);
    }
    //------------------------------------
    public event ZOrderSensorChangedDelegate Changed
    {
      add    {_ChangedDelegate = (ZOrderSensorChangedDelegate)
                Delegator.Add (_ChangedDelegate, value);}
      remove {_ChangedDelegate = (ZOrderSensorChangedDelegate)
                Delegator.Remove (_ChangedDelegate, value);}
    }
  }
}
