/*
 * Computes a control's scroll-shifted rectangle clipped to its parent's clipped form area. The
 * intersection is done in parent-local coordinates, and the result is then moved back into form
 * coordinates.
 */
using System.Drawing;

namespace quavono {
public class FormScrolledClippedBounds : ReadOnlyBounds {
public FormScrolledClippedBounds(Control aControl) : base(aControl) {
  Optimized = false;
}

protected override void Calculate() {
  Rectangle r = Control.Bounds.AsRectangle;
  Point scroll = Control.Scroller.ScrollPosition;
  r.Offset(-scroll.X, -scroll.Y);
  if(Control.Parent != null) {
    Rectangle clippingRectangle = Control.Parent.CalculatedBounds.FormClipped.AsRectangle;
    Point ox = Control.Parent.CalculatedBounds.Form.Location;
    clippingRectangle.Offset(-ox.X, -ox.Y);
    // If the two rectangles do not meet, the result is an empty rectangle.
    r = Rectangle.Intersect(r, clippingRectangle);
    r.Offset(ox.X, ox.Y);
  }
  Core.AsRectangle = r;
}
}
}
