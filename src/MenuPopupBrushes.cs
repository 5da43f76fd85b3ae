/*
 * Builds a new solid brush from the popup colours' current fill on each read, and the caller owns
 * the brush.
 */
using System.Drawing ;

namespace quavono {
	public class MenuPopupBrushes {

		MenuPopupColors	_Colors ;

		public MenuPopupBrushes(MenuPopupColors aMenuPopupColors) {
			_Colors = aMenuPopupColors ;
		}

		public Brush Fill {
			get {return new SolidBrush(_Colors.Fill) ;}
		}
	}
}
