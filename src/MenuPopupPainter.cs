using System.Drawing ;

namespace quavono {
	/// <summary>
	/// Paints the pop-up frame: fill, border, image strip edge line and the accent line where the
	/// pop-up meets its menu button.
	/// </summary>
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

		public override void Paint(Graphics aGraphics , Control aControl) {
			aGraphics.FillRectangle(_Brushes.Fill , _FillRectangle) ;
			aGraphics.DrawRectangle(_Pens.Border , _BorderRectangle) ;
			aGraphics.DrawLine(_Pens.ImageStrip , _ImageStripTopLeft , _ImageStripBottomLeft) ;
			aGraphics.DrawLine(_Pens.MenuButtonDisplayedFill , _ButtonAccentStart , _ButtonAccentEnd) ;

			// When the pop-up is narrower than its menu button, a near-zero-length line redraws
			// the top-right corner pixel of the border.
			if (_Popup.Bounds.Width < _MenuButtonWidth) {
				aGraphics.DrawLine(_Pens.Border , _BorderRectangle.Right , _BorderRectangle.Top , _BorderRectangle.Right , _BorderRectangle.Top + 0.1f) ;
			}
		}
		/// <summary>
		/// Drops the references held for painting so they are not kept alive after the paint.
		/// </summary>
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
