/*
 * Paints the frame of a menu popup. Prepare casts the control to MenuPopup and computes the fill
 * and border rectangles plus two line segments. Paint fills the popup, outlines it and draws the
 * segments over the border; Cleanup clears the references. The left segment, in the image-strip
 * colour, runs just inside the left border. The top segment, in the menu button's displayed fill,
 * covers the top border under the button.
 */
using System.Drawing ;

namespace quavono {
	public class MenuPopupPainter : Painter {

		MenuPopup				_Popup ;
		MenuPopupColors			_Colors ;
		MenuPopupBrushes		_Brushes ;
		MenuPopupPens			_Pens ;
		MenuStyle				_Style ;
		Rectangle				_FillRectangle ;
		Rectangle				_BorderRectangle ;
		int						_MenuButtonWidth ;
		Point					_ImageStripTopLeft ;
		Point					_ImageStripBottomLeft ;
		Point					_ButtonAccentStart ;
		Point					_ButtonAccentEnd ;

		public override void Prepare(Graphics aGraphics , Control aControl) {
			_Popup = (MenuPopup)aControl ;
			_Style = _Popup.Style ;
			_Colors = _Popup.Colors ;
			_Brushes = new MenuPopupBrushes(_Colors) ;
			_Pens = new MenuPopupPens(_Colors) ;
			_FillRectangle = _Popup.Bounds.AsZeroBasisRectangle ;
			_BorderRectangle = _Popup.Bounds.AsZeroBasisDrawRectangle ;
			_MenuButtonWidth = _Popup.MenuButtonWidth ;
			// The strip colour fills the column between the left border and the items.
			_ImageStripTopLeft = new Point(1 , 1) ;
			// Stops one pixel above the border rectangle's bottom. For example, a Bottom of 199
			// gives a line from y 1 to 198.
			_ImageStripBottomLeft = new Point(1 , _BorderRectangle.Bottom - 1) ;
			// Under the menu button the top border takes the button's displayed fill, all but the
			// two pixels that carry on the button's sides.
			_ButtonAccentStart = new Point(1 , 0) ;
			// For example, a 60-pixel-wide menu button gives a top segment from x 1 to 58.
			_ButtonAccentEnd = new Point(_MenuButtonWidth - 2 , 0) ;
		}

		public override void Paint(Graphics aGraphics , Control aControl) {
			aGraphics.FillRectangle(_Brushes.Fill , _FillRectangle) ;
			aGraphics.DrawRectangle(_Pens.Border , _BorderRectangle) ;
			aGraphics.DrawLine(_Pens.ImageStrip , _ImageStripTopLeft , _ImageStripBottomLeft) ;
			aGraphics.DrawLine(_Pens.MenuButtonDisplayedFill , _ButtonAccentStart , _ButtonAccentEnd) ;

			// When the popup is narrower than the button, the top segment runs past the popup's
			// top-right corner. A near-zero-length stroke is then drawn in the border colour at
			// that corner, so the corner pixel shows the border again.
			if (_Popup.Bounds.Width < _MenuButtonWidth) {
				aGraphics.DrawLine(_Pens.Border , _BorderRectangle.Right , _BorderRectangle.Top , _BorderRectangle.Right , _BorderRectangle.Top + 0.1f) ;
			}
		}
		public override void Cleanup(Graphics aGraphics , Control aControl) {
			_Popup = null ;
			_Style = null ;
			_Colors = null ;
			_Brushes = null ;
			_Pens = null ;
		}

		public MenuPopup Popup {
			get {return _Popup ;}
		}
		public MenuPopupColors Colors {
			get {return _Colors ;}
		}
		public MenuPopupBrushes Brushes {
			get {return _Brushes ;}
		}
		public MenuPopupPens Pens {
			get {return _Pens ;}
		}


		public Rectangle FillRectangle {
			get {return _FillRectangle ;}
		}
		public Point ImageStripTopLeft {
			get {return _ImageStripTopLeft ;}
		}
		public Point ImageStripBottomLeft {
			get {return _ImageStripBottomLeft ;}
		}
		public Point ButtonAccentStart {
			get {return _ButtonAccentStart ;}
		}
		public Point ButtonAccentEnd {
			get {return _ButtonAccentEnd ;}
		}
		public Rectangle BorderRectangle {
			get {return _BorderRectangle ;}
		}
	}
}
