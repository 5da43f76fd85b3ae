/*
 * Computes a Control's bounds in the coordinates of its nearest Pan: its own location plus the Pan
 * location of a parent that is not itself a Pan, with its own size. The mouse point properties
 * recalculate first, then shift the Control's recorded point by the computed top-left.
 */
using System.Drawing;
using quavono;
namespace quavono
{
	public class PanBounds : ReadOnlyBounds
	{
    public PanBounds(Control aControl) : base(aControl)
		{
      this.Optimized = true;
    }

    override protected void Calculate()
    {
      Point l_Location = this.Control.Bounds.Location;
      // With no parent, or a parent that is a Pan, the Control's own location is already
      // Pan-relative. Example: location (5,5) under a non-Pan parent whose Pan location is (20,30)
      // gives (25,35).
      if (this.Control.Parent != null)
      {
        // Add Parent Pan.Location.
        if (!(this.Control.Parent is Pan))
        {
          Point l_Pan = this.Control.Parent.CalculatedBounds.Pan.Location;
          l_Location.Offset(l_Pan.X, l_Pan.Y);
        }
      }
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
        // Calculate runs first so Core holds the current location before it is read.
        this.Calculate();
        Point l_Point = this.Control.MouseDownPoint;
        l_Point.Offset(Core.Left, Core.Top);
        return l_Point;
      }
    }

    public Point MouseMovePoint
    {
      get
      {
        this.Calculate();
        Point l_Point = this.Control.MouseMovePoint;
        l_Point.Offset(Core.Left, Core.Top);
        return l_Point;
      }
    }

    public Point MouseUpPoint
    {
      get
      {
        this.Calculate();
        Point l_Point = this.Control.MouseUpPoint;
        l_Point.Offset(Core.Left, Core.Top);
        return l_Point;
      }
    }
  }
}
