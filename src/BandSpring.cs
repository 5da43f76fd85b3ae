/*
 * Draws a sky-blue container that fills navy when hot and owns a faint navy lens container;
 * installing the lens sizes it around this control and takes on its parent and z-order value, and
 * uninstalling detaches it.
 */
using System.Drawing;

namespace quavono
{
  public class BandSpring : Container, IHotLense
  {
    public BandSpring() : base()
    {
      Container LLocal = new Container();
      LLocal.Colors.Fill = Color.FromArgb(24, Color.Navy);
      LLocal.AutoRefresh = false;
      this.HotLense = LLocal;
      this.Colors.Fill = Color.SkyBlue;
      this.Colors.HotFill = Color.Navy;
      this.Colors.ShowHotFill = true;
    }

    private void CalculateLenseBounds()
    {
      HotLense.Bounds.AsRectangle = this.CalculatedBounds.FormScrolledClipped.AsRectangle;
      HotLense.Bounds.Inflate(40, 40);
    }

    #region Implementation of IHotLense

    void IHotLense.Install()
    {
      CalculateLenseBounds();
      HotLense.Parent = this.Parent;
      HotLense.ZOrder.Value = this.ZOrder.Value;
    }
    void IHotLense.Uninstall()
    {
      HotLense.Parent = null;
    }
    public Rectangle WingArea
    {
      get
      {
        Rectangle result = this.CalculatedBounds.FormScrolledClipped.AsRectangle;
        // Widens the rectangle sideways only: a 100x20 rectangle at (10,10) becomes 180x20 at
        // (-30,10).
        result.Inflate(40, 0);
        return result;
      }
    }

    #endregion
  }
}
