/*
 * Takes the same Pan-relative location as the Pan bounds, then moves it back by the Control's
 * scroll position; the size stays the Control's own. Its mouse points take the Pan bounds' mouse
 * points and subtract the same scroll position.
 */
using System.Drawing;
using quavono;
namespace quavono
{
	public class PanScrolledBounds : ReadOnlyBounds
	{
    public PanScrolledBounds(Control aControl) : base(aControl)
		{
      this.Optimized = false;
    }

    override protected void Calculate()
    {
      Point l_Location = this.Control.Bounds.Location;
      // Is this Control bounded by a Pan-capable Parent?
      if (this.Control.Parent != null)
      {
        // A Pan parent contributes no offset here; only the scroll position below moves the
        // location.
        if (!(this.Control.Parent is Pan))
        {
          // Add Parent Pan.Location.
          Point l_Pan = this.Control.Parent.CalculatedBounds.Pan.Location;
          l_Location.Offset(l_Pan.X, l_Pan.Y);
        }
      }
      // Subtract Offset due to Scroll Position
      Point l_Scroll = this.Control.Scroller.ScrollPosition;
      // Example: Pan-relative location (25,35) with scroll position (0,10) ends at (25,25).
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
        // Pan.MouseDownPoint recalculates the Pan bounds itself, so no Calculate call is needed
        // here.
        Point l_Point = this.Control.CalculatedBounds.Pan.MouseDownPoint;
        Point l_Scroll = this.Control.Scroller.ScrollPosition;
        l_Point.Offset(-l_Scroll.X, -l_Scroll.Y);
        return l_Point;
      }
    }

    public Point MouseMovePoint
    {
      get
      {
        Point l_Point = this.Control.CalculatedBounds.Pan.MouseMovePoint;
        Point l_Scroll = this.Control.Scroller.ScrollPosition;
        l_Point.Offset(-l_Scroll.X, -l_Scroll.Y);
        return l_Point;
      }
    }

    public Point MouseUpPoint
    {
      get
      {
        Point l_Point = this.Control.CalculatedBounds.Pan.MouseUpPoint;
        Point l_Scroll = this.Control.Scroller.ScrollPosition;
        l_Point.Offset(-l_Scroll.X, -l_Scroll.Y);
        return l_Point;
      }
    }
  }
}
