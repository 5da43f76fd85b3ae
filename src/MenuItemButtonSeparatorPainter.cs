/*
 * Paints a separator row of a menu using the same Prepare, Paint, Cleanup cycle as the item
 * painter. Prepare casts the control to MenuItemButtonSeparator and works out the fill, the left
 * image strip and a horizontal line at mid-height. Paint draws those three in that order, and
 * Cleanup drops the references. It draws with MenuItemButtonColors brushes and pens, like the item
 * painter, so the strip and fill match the items around it.
 */
using System.Drawing ;

namespace quavono {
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

		public override void Prepare(Graphics aGraphics , Control aControl) {
			_MenuItemButtonSeparator = (MenuItemButtonSeparator)aControl ;
			_Style = _MenuItemButtonSeparator.Style ;
			_Colors = _MenuItemButtonSeparator.Colors ;
			_Brushes = new MenuItemButtonBrushes(_Colors) ;
			_Pens = new MenuItemButtonPens(_Colors) ;
			_FillRectangle = _MenuItemButtonSeparator.Bounds.AsZeroBasisRectangle ;
			_ImageStripRectangle = new Rectangle(0 , 0 , _Style.ImageStripWidth , _FillRectangle.Height) ;
			// The line starts where the item texts start and ends with the items, which are one pixel
			// narrower than a separator.
			int		lY = _FillRectangle.Height / 2 ;
			_StartPoint = new Point(_Style.ImageStripWidth + _Style.ImageStripSeparation , lY) ;
			_EndPoint = new Point(_FillRectangle.Width - 2 , lY) ;
		}

		/// <summary>
		/// Unlike the item painter, this checks no Show flag or state: the fill, strip and line are
		/// always drawn.
		/// </summary>
		public override void Paint(Graphics aGraphics , Control aControl) {
			aGraphics.FillRectangle(_Brushes.Fill , _FillRectangle) ;
			aGraphics.FillRectangle(_Brushes.ImageStrip , _ImageStripRectangle) ;
			aGraphics.DrawLine(_Pens.Separator , _StartPoint , _EndPoint) ;
		}

		/// <summary>
		/// Afterwards the reference properties return null, while the rectangle and point fields
		/// keep their values until the next Prepare.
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
