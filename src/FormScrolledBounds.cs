/*
 * Computes a control's position in form coordinates, shifted by its own scroller: the parent's
 * form location is added to the control's local location, or the local location is used as is when
 * there is no parent, and then the scroll offset is subtracted. The three mouse point properties
 * apply the same scroll shift to the form-level mouse points.
 */
using System.Drawing;

namespace quavono {
public class FormScrolledBounds : ReadOnlyBounds {
public FormScrolledBounds(Control aControl) : base(aControl) {
  Optimized = false;
}

protected override void Calculate() {
  Point p = Control.Bounds.Location;
  if(Control.Parent != null) {
    Point ox = Control.Parent.CalculatedBounds.Form.Location;
    p.Offset(ox.X, ox.Y);
  }

  // The scroll offset is subtracted, so scrolling by (0,20) moves a control at form y 50 up to y
  // 30.
  Point scroll = Control.Scroller.ScrollPosition;
  p.Offset(-scroll.X, -scroll.Y);
  Core.Location = p;
  Core.Size = Control.Bounds.Size;
}

public Point MouseDownPoint {
  get {
    Point p = Control.CalculatedBounds.Form.MouseDownPoint;
    Point scroll = Control.Scroller.ScrollPosition;
    p.Offset(-scroll.X, -scroll.Y);
    return p;
  }
}

public Point MouseMovePoint {
  get {
    Point p = Control.CalculatedBounds.Form.MouseMovePoint;
    Point scroll = Control.Scroller.ScrollPosition;
    p.Offset(-scroll.X, -scroll.Y);
    return p;
  }
}

public Point MouseUpPoint {
  get {
    Point p = Control.CalculatedBounds.Form.MouseUpPoint;
    Point scroll = Control.Scroller.ScrollPosition;
    p.Offset(-scroll.X, -scroll.Y);
    return p;
  }
}
}
}
