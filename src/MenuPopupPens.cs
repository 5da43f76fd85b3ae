/*
 * Makes a new one-pixel Pen from the popup's current border, image-strip or button displayed-fill
 * colour on each read. The popup painter draws its outline and two segments with these pens.
 */
using System.Drawing ;

namespace quavono {
	public class MenuPopupPens {

		MenuPopupColors	_Colors ;

		public MenuPopupPens(MenuPopupColors aMenuPopupColors) {
			_Colors = aMenuPopupColors ;
		}


		public Pen Border {
			get { return new Pen(_Colors.Border) ;}
		}
		public Pen ImageStrip {
			get { return new Pen(_Colors.ImageStrip) ;}
		}
		public Pen MenuButtonDisplayedFill {
			get { return new Pen(_Colors.MenuButtonDisplayedFill) ;}
		}
	}
}
