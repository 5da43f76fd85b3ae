using System.Drawing ;

namespace quavono {
	/// <summary>
	/// Paints a separator row: the background, then the image strip over it, then the separator
	/// line across both.
	/// </summary>
	public class MenuItemButtonSeparatorPainter : Painter {

		MenuItemButtonSeparator	_MenuItemButtonSeparator ;
		MenuItemButtonColors	_Colors ;
		MenuItemButtonBrushes	_Brushes ;
		MenuItemButtonPens		_Pens ;
		MenuStyle	_Style ;
		Rectangle	_FillRectangle ;
		Rectangle	_ImageStripRectangle ;
		Point		_StartPoint ;
		Point		_EndPoint ;

		public override void Paint(Graphics aGraphics , Control aControl) {
			aGraphics.FillRectangle(_Brushes.Fill , _FillRectangle) ;
			aGraphics.FillRectangle(_Brushes.ImageStrip , _ImageStripRectangle) ;
			aGraphics.DrawLine(_Pens.Separator , _StartPoint , _EndPoint) ;
		}

		/// <summary>
		/// Drops the references held for painting so they are not kept alive after the paint.
		/// </summary>
		public override void Cleanup(Graphics aGraphics , Control aControl) {
			_MenuItemButtonSeparator = null ;
			_Colors = null ;
			_Brushes = null ;
			_Pens = null ;
			_Style = null ;
		}

		public MenuItemButtonSeparator MenuItemButtonSeparator {
			get {return _MenuItemButtonSeparator ;}
		}
		public MenuStyle Style {
			get {return _Style ;}
		}
		public MenuItemButtonColors Colors {
			get {return _Colors ;}
		}
		public MenuItemButtonPens Pens {
			get {return _Pens ;}
		}
		public MenuItemButtonBrushes Brushes {
			get {return _Brushes ;}
		}


		public Rectangle FillRectangle {
			get {return _FillRectangle ;}
		}

		public Rectangle ImageStripRectangle {
			get {return _ImageStripRectangle ;}
		}

		public Point StartPoint {
			get {return _StartPoint ;}
		}
		public Point EndPoint {
			get {return _EndPoint ;}
		}
	}
}
