using System.Drawing;
namespace quavono
{
	/// <summary>
	/// Control bounds in Pan coordinates, clipped to the visible area of every ancestor up to the
	/// Pan.
	/// </summary>
	public class PanClippedBounds : ReadOnlyBounds
	{
    public PanClippedBounds(Control aControl) : base(aControl)
		{
      this.Optimized = true;
    }

    override protected void Calculate()
    {
      // Start with this Control's bounds.
      Rectangle l_Rectangle = this.Control.Bounds.AsRectangle;
      if (this.Control.Parent != null)
      {
        //---
        // Intersect the widest border of this Control that lies within both this Control
        // and its Parent's bounds.
        // This establishes the region in which this control will need to work,
        // expressed as a Rectangle, relative to the Parent's location.
        //---
        if (this.Control.Parent is Pan)
        {
          // Children of a Pan are clipped to the Pan's own size at origin (0,0), because their
          // bounds are already relative to it.
          Rectangle l_Parent = this.Control.Parent.Bounds.AsZeroBasisRectangle;
          l_Rectangle = Rectangle.Intersect(l_Rectangle, l_Parent);
        }
        else
        {
          // Parent's Pan-Clipped Bounds.
          Rectangle l_Parent = this.Control.Parent.CalculatedBounds.PanClipped.AsRectangle;
          // Adjust Parent to be relative to Parent's Pan.
          Point l_Pan = this.Control.Parent.CalculatedBounds.Pan.Location;
          // The parent's clipped rectangle is in Pan coordinates. Shifting it back into
          // parent-local coordinates allows the intersection with this control's local bounds; the
          // result is then shifted back into Pan coordinates. A control fully outside gives
          // Rectangle.Empty.
          l_Parent.Offset(-l_Pan.X, -l_Pan.Y);
          // Do the intersection.
          l_Rectangle = Rectangle.Intersect(l_Rectangle, l_Parent);
          // Set the Bounds 
          l_Rectangle.Offset(l_Pan.X, l_Pan.Y);
        }
      }
      Core.AsRectangle = l_Rectangle;
    }
  }
}
