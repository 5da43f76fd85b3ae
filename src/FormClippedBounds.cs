/*
 * Computes a control's bounds clipped by its parent's clipped bounds, which were clipped the same
 * way by their own parent, and expresses the result in form coordinates.
 */
using System.Drawing;

namespace quavono
{
	public class FormClippedBounds : ReadOnlyBounds
	{
		public FormClippedBounds(Control aControl) : base(aControl)
		{
		}
		
		protected override void Calculate()
		{
			Rectangle bounds = Control.Bounds.AsRectangle;

			if (Control.Parent != null) {
				Rectangle clippingBounds = Control.Parent.CalculatedBounds.FormClipped.AsRectangle;

				// the rectangles are in form coordinates
				// translate to the control's coordinate space before clipping...
				Point parentCumulativeOrigin = Control.Parent.CalculatedBounds.Form.Location;
				clippingBounds.Offset(-parentCumulativeOrigin.X,-parentCumulativeOrigin.Y);
				// A control lying wholly outside ends up with zero size, located at the parent's
				// form origin, because Intersect returns an empty rectangle.
				bounds = Rectangle.Intersect(bounds,clippingBounds);
				bounds.Offset(parentCumulativeOrigin.X,parentCumulativeOrigin.Y);
			} 
			
			Core.AsRectangle = bounds;
		}
	}
}
