/*
 * Computes a control's focus rectangle in its own coordinates. The rectangle is trimmed where the
 * scrolled bounds run past the parent's left edge or its width, and the clipped sides are
 * recorded. Because Optimized is off, every read recalculates.
 */
using System.Drawing;

namespace quavono
{
	public class FocusBounds : ReadOnlyBounds
	{
		public FocusBounds(Control aControl) : base(aControl)
		{
			Optimized = false;
		}
		
		protected override void Calculate()
		{
			_ClippedLeft = false;
			_ClippedRight = false;
			
			Rectangle scrolledWholeBounds = Control.CalculatedBounds.Scrolled.AsRectangle;
			Rectangle scrolledClippedBounds = Control.CalculatedBounds.FormScrolledClipped.AsRectangle;
			Size size = Control.Bounds.Size;
			
			// adjust left and right sizes...
			if (scrolledWholeBounds.Left < 0) {
				_ClippedLeft = true;
			}
			if (Control.Parent != null) {
				// if the focus rectangle is to the right of the end of a regular (non list) container...
				if (scrolledWholeBounds.Right > Control.Parent.Bounds.Width) {
					_ClippedRight = true;
				}
			}
			Point location = Point.Empty;
			if (_ClippedLeft) {
				// The location moves right by the hidden part; a scrolled left of -7 gives (7,0).
				location = new Point(-scrolledWholeBounds.Left,0);
			}
			if (_ClippedRight) {
				if (_ClippedLeft) {
					// When both sides are clipped, the width loses both the right overflow and the
					// hidden left part. Example: left -7, right 120, parent width 100, width 127
					// gives 127 - (20 + 7) = 100.
					size.Width -= scrolledWholeBounds.Right - Control.Parent.Bounds.Width + -scrolledWholeBounds.Left;
				} else {
					size.Width -= scrolledWholeBounds.Right - Control.Parent.Bounds.Width;
				}
			} else {
				if (_ClippedLeft) {
					// With only the left side clipped, the width shrinks only while the control is
					// scrolled horizontally.
					if (Control.Scroller.ScrollPosition.X != 0) {
						size.Width -= -scrolledWholeBounds.Left;
					}
				}
			}
			
			Core.Location = location;
			Core.Size = size;
		}
	
		public bool ClippedLeft {
			get { Resync(); return _ClippedLeft; }
		}
		
		public bool ClippedRight {
			get { Resync(); return _ClippedRight; }
		}
		
		private bool _ClippedLeft;
		private bool _ClippedRight;
	}
}
