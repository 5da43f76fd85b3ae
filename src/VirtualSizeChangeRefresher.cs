/*
 * Refreshes a scroll box when told its virtual size has changed, but only while Enabled is set. It
 * starts disabled and subscribes to nothing, so VirtualSizeChanged must be called from outside.
 */
namespace quavono
{
  //---------------------------------------------------------------------------
  public class VirtualSizeChangeRefresher
  {
    private ScrollBox _ScrollBox;
    private bool      _Enabled;

    //------------------------------------
    public VirtualSizeChangeRefresher (ScrollBox aScrollBox)
    {
      _ScrollBox = aScrollBox;
    }
    //------------------------------------
    public void VirtualSizeChanged ()
    {
      if (_Enabled) _ScrollBox.Refresh ();
    }
    //------------------------------------
    public bool Enabled
    {
      get {return (_Enabled);}
      set {_Enabled = value;}
    }
  }
}
