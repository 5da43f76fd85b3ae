/*
 * Builds a new solid brush on each read from the pan colours' current normal, hot or disabled
 * fill; the caller owns the brush.
 */
using System.Drawing ;

namespace quavono {
	public class PanBrushes {
		PanColors	_Colors ;
		public PanBrushes(PanColors aPanColors) {
			_Colors = aPanColors ;
		}

		public Brush Fill {
			get {return new SolidBrush(_Colors.Fill) ;}
		}
		public Brush HotFill {
			get {return new SolidBrush(_Colors.HotFill) ;}
		}
		public Brush DisabledFill {
			get {return new SolidBrush(_Colors.DisabledFill) ;}
		}
	}
}
