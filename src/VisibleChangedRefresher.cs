/*
 * Listens to a control's VisibleChanged event from construction onward, but acts only once Enabled
 * is set. When the control becomes visible it is repainted; when it is hidden, the form area it
 * covered is refreshed.
 */
namespace quavono
{
  //---------------------------------------------------------------------------
  public class VisibleChangedRefresher
  {
    private Control _Control;
    private bool    _Enabled  = false;

    //------------------------------------
    public VisibleChangedRefresher (Control aControl)
    {
      _Control = aControl;
      _Control.VisibleChanged += new
        ControlVisibleChangedDelegate (ControlVisibleChangedHandler);
    }
    //------------------------------------
    private void ControlVisibleChangedHandler (
      Control aControl,
      bool    aNewValue,
      bool    aOldValue)
    {
      Refresh ();
    }
    //------------------------------------
    public void Refresh ()
    {
      if (_Enabled)
      {
        if (_Control.Visible)
        {
          // Painting needs the control to be on a form and its ancestors to be visible; otherwise
          // nothing is drawn.
          if (_Control.Form != null && _Control.ParentVisible)
            _Control.PaintDeck.ControlBlaster.PaintControl (_Control);
        }
        else
        {
          // When hidden, the control is not painted; instead the form region under its scrolled,
          // clipped bounds is refreshed.
          if (_Control.Form != null)
            _Control.PaintDeck.ControlBlaster.JigRefresh (_Control.
              CalculatedBounds.FormScrolledClipped.AsRectangle);
        }
      }
    }
    //------------------------------------
    public bool Enabled
    {
      get {return (_Enabled);}
      set {_Enabled = value;}
    }
  }
}
