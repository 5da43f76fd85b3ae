/*
 * Repaints its Control through the paint deck's ControlBlaster when Refresh is called, but only if
 * Enabled is set, the Control has a Form and ParentVisible is true; it starts disabled.
 */
using System.Windows.Forms;
namespace quavono
{
	public class PropertyChangedRefresher
	{
    private Control _Control;
    private bool _Enabled;

    public PropertyChangedRefresher(Control aControl)
		{
      _Control = aControl;
		}

    public void Refresh()
    {
      if ((_Enabled) &&
          (_Control.Form != null) &&
          (_Control.ParentVisible))
          _Control.PaintDeck.ControlBlaster.PaintControl(_Control);
    }

    //==========
		// Variables
    //==========
    public bool Enabled
    {
      set
      {
        _Enabled = value;
      }
      get
      {
        return _Enabled;
      }
    }
	}
}
