using System.Drawing;
namespace quavono
{
	/// <summary>
	/// Pan-clipped bounds that account for scrolling. The scroll is applied before clipping, so
	/// content scrolled outside the parent is cut off.
	/// </summary>
	public class PanScrolledClippedBounds : ReadOnlyBounds
	{
    public PanScrolledClippedBounds(Control aControl) : base(aControl)
		{
      this.Optimized = false;
    }

    override protected void Calculate()
    {
      // Get the unclipped, unintersected Bounds of this Control.
      Rectangle l_Rectangle = this.Control.Bounds.AsRectangle;
      // Use physical scroll position in this case.
      Point l_Scroll = this.Control.Scroller.ScrollPosition;
      // Scrolling comes first so the intersection tests the position the control actually shows
      // at.
      l_Rectangle.Offset(-l_Scroll.X, -l_Scroll.Y);
      if (this.Control.Parent != null)
      {
        //---
        // Intersect the widest border of this Control that lies within both this Control
        // and its Parent's bounds.
        // This establishes the maximum region in which this control will need to work,
        // expressed as a Rectangle, relative to the Parent's location.
        //---
        // Parent is a Pan?
        if (this.Control.Parent is Pan)
        {
          // Children of a Pan clip against the Pan's size at origin (0,0).
          Rectangle l_Parent = this.Control.Parent.Bounds.AsZeroBasisRectangle;
          l_Rectangle = Rectangle.Intersect(l_Rectangle, l_Parent);
        }
        else
        {
          // Get Parent's Pan-Clipped Bounds.
          Rectangle l_Parent = this.Control.Parent.CalculatedBounds.PanClipped.AsRectangle;
          // First Offset Parent to be relative to Parent's Pan.
          Point l_Pan = this.Control.Parent.CalculatedBounds.Pan.Location;
          // The parent rectangle is moved into local coordinates for the intersection, then the
          // result is moved back into Pan coordinates.
          l_Parent.Offset(-l_Pan.X, -l_Pan.Y);
          // Intesect the widest border of this Control that lies within both this Control
          // and its Parent's bounds.
          l_Rectangle = Rectangle.Intersect(l_Rectangle, l_Parent);
          // Set the Bounds to be relative to the Pan.
          l_Rectangle.Offset(l_Pan.X, l_Pan.Y);
        }
      }
      Core.AsRectangle = l_Rectangle;
    }
  }
}
