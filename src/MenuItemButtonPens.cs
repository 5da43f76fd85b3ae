/*
 * Turns each colour of a MenuItemButtonColors into a one-pixel Pen on demand. The colours object
 * is held by reference, so each pen takes the colour current at the moment it is read. Every
 * property read builds a new Pen that belongs to the caller.
 */
using System.Drawing ;

namespace quavono {
	public class MenuItemButtonPens {

		MenuItemButtonColors	_Colors ;

		public MenuItemButtonPens(MenuItemButtonColors aMenuItemButtonColors) {
			_Colors = aMenuItemButtonColors ;
		}

		public Pen Text {
			get { return new Pen(_Colors.Text) ;}
		}
		public Pen HotText {
			get { return new Pen(_Colors.HotText) ;}
		}
		public Pen DisabledText {
			get { return new Pen(_Colors.DisabledText) ;}
		}
		public Pen Border {
			get { return new Pen(_Colors.Border) ;}
		}
		public Pen HotBorder {
			get { return new Pen(_Colors.HotBorder) ;}
		}
		public Pen DisabledBorder {
			get { return new Pen(_Colors.DisabledBorder) ;}
		}
		public Pen Separator {
			get { return new Pen(_Colors.Separator) ;}
		}
		public Pen ImageStrip {
			get { return new Pen(_Colors.ImageStrip) ;}
		}
		public Pen SideCarArrow {
			get { return new Pen(_Colors.SideCarArrow) ;}
		}
		public Pen DisabledSideCarArrow {
			get { return new Pen(_Colors.DisabledSideCarArrow) ;}
		}

		/// <summary>
		/// The item painter draws the check box outline and the two checkmark polylines with these
		/// pens, choosing normal, hot or disabled.
		/// </summary>
		public Pen CheckBox {
			get { return new Pen(_Colors.CheckBox) ;}
		}
		public Pen Checkmark {
			get { return new Pen(_Colors.Checkmark) ;}
		}
		public Pen HotCheckBox {
			get { return new Pen(_Colors.HotCheckBox) ;}
		}
		public Pen HotCheckmark {
			get { return new Pen(_Colors.HotCheckmark) ;}
		}
		public Pen DisabledCheckBox {
			get { return new Pen(_Colors.DisabledCheckBox) ;}
		}
		public Pen DisabledCheckmark {
			get { return new Pen(_Colors.DisabledCheckmark) ;}
		}
	}
}
