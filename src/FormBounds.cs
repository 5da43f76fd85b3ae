/*
 * Gives a control's bounds in form coordinates by adding its location to its parent's form
 * location. The parent's value comes from the same calculation, so the sum runs up the whole
 * parent chain. The mouse points are the control's mouse positions in form coordinates.
 */
using System.Drawing;

namespace quavono
{
	public class FormBounds : ReadOnlyBounds
	{
		public FormBounds(Control aControl) : base(aControl)
		{
		}
		
		protected override void Calculate()
		{
			// cumulative bounds are the accumulation of bounds from the root parent down to leaf
			
			Point cumulativeLocation = Control.Bounds.Location;
			if (Control.Parent != null) {
				Point parentCumulativeOrigin = Control.Parent.CalculatedBounds.Form.Location;
				// Example: location (5,5) inside a parent at form position (10,20) gives (15,25).
				cumulativeLocation.Offset(parentCumulativeOrigin.X,parentCumulativeOrigin.Y);
			}
				
			Core.Location = cumulativeLocation;
			Core.Size = Control.Bounds.Size;
		}

		public Point MouseDownPoint {
			get { return Control.Mouse.FormMouseDownPoint; }
		}

		public Point MouseMovePoint {
			get { return Control.Mouse.FormMouseMovePoint; }
		}

		public Point MouseUpPoint {
			get { return Control.Mouse.FormMouseUpPoint; }
		}
	}
}
