/*
 * Gives a Control's bounds moved back by its scroll position, without any Pan offset from the
 * parent; the size is unchanged. Its mouse points are the Control's recorded points with the same
 * scroll subtracted.
 */
using System.Drawing;
using quavono;
namespace quavono
{
  public class ScrolledBounds : ReadOnlyBounds
  {
    public ScrolledBounds(Control aControl) : base(aControl)
    {
      this.Optimized = false;
    }

    override protected void Calculate()
    {
      Point l_Location = this.Control.Bounds.Location;
      // Subtract Offset due to Scroll Position
      Point l_Scroll = this.Control.Scroller.ScrollPosition;
      l_Location.Offset(-l_Scroll.X, -l_Scroll.Y);
      Core.Location = l_Location;
      Core.Size = this.Control.Bounds.Size;
    }

    //============
    // Translations
    // - Convenient values to subtract your Control-relative values by to
    //   transform them to Pan coordinates.
    //============
    public Point MouseDownPoint
    {
      get
      {
        // This starts from the Control's own point, not its Pan point. Example: a mouse-down at
        // (40,60) with scroll (0,20) gives (40,40).
        Point l_Point = this.Control.MouseDownPoint;
        Point l_Scroll = this.Control.Scroller.ScrollPosition;
        l_Point.Offset(-l_Scroll.X, -l_Scroll.Y);
        return l_Point;
      }
    }

    public Point MouseMovePoint
    {
      get
      {
        Point l_Point = this.Control.MouseMovePoint;
        Point l_Scroll = this.Control.Scroller.ScrollPosition;
        l_Point.Offset(-l_Scroll.X, -l_Scroll.Y);
        return l_Point;
      }
    }

    public Point MouseUpPoint
    {
      get
      {
        Point l_Point = this.Control.MouseUpPoint;
        Point l_Scroll = this.Control.Scroller.ScrollPosition;
        l_Point.Offset(-l_Scroll.X, -l_Scroll.Y);
        return l_Point;
      }
    }
  }
}
