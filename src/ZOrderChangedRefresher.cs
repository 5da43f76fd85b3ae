/*
 * Watches the z-order of a set of child controls through a ZOrderSensor and starts enabled. On
 * each change it re-sorts the owner's children by pool position. When enabled, it also refreshes
 * the moved control's area on its form.
 */
namespace quavono
{
  //---------------------------------------------------------------------------
  public class ZOrderChangedRefresher
  {
    private Control                       _Control;
    private bool                          _Enabled;
    private ZOrderSensor                  _ZOrderSensor;
    //------------------------------------
    public ZOrderChangedRefresher (Control aOwner, Children aChildren)
    {
      // The owner must implement IChildren, because the change handler casts it to reach its
      // Children collection.
      if (aOwner != null && !(aOwner is IChildren))
        throw new System.Exception (GetType().FullName+string.Format (
          ".ZOrderChangedRefresher(): {0} is not {1}",
          aOwner.GetType().Name, typeof (IChildren).Name));

      _Control = aOwner;
      _ZOrderSensor = new ZOrderSensor (aChildren.Controls);
      _ZOrderSensor.Changed += new
        ZOrderSensorChangedDelegate (ZOrderSensorChangedHandler);
      _Enabled = true;
    }
    //------------------------------------
    private void ZOrderSensorChangedHandler (Control aControl)
    {
      ((IChildren) _Control).Children.Controls.Sort(new ZOrderSorter());
      // The sort just above runs on every change, so the children stay in pool order even while
      // disabled. Only the repaint depends on Enabled and on the control having a form.
      if (_Enabled == true && aControl.Form != null)
        aControl.Form.PaintDeck.ControlBlaster.JigRefresh (aControl.
        CalculatedBounds.FormScrolledClipped.AsRectangle);
    }
    //------------------------------------
    public void Add (Control aChild)
    {
      _ZOrderSensor.Add (aChild);
    }
    //------------------------------------
    public void Remove (Control aChild)
    {
      _ZOrderSensor.Remove (aChild);
    }
    //------------------------------------
    public bool Enabled
    {
      get {return (_Enabled);}
      set {_Enabled = value;}
    }
  }
}
