/*
 * Paints a popup menu's background in three layers: the fill, one vertical line in the image-strip
 * colour, then the border outline. Prepare caches the popup, its colours, new brush and pen
 * factories and the geometry, and Paint uses only those cached values, so Prepare must come first.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class PopupMenuPopupPainter : Painter
	{
		private PopupMenuPopup _Popup;
		private PopupMenuPopupColors _Colors;
		private PopupMenuPopupBrushes _Brushes;
		private PopupMenuPopupPens _Pens;
		private MenuStyle _Style;
		private Rectangle _FillRectangle;
		private Rectangle _BorderRectangle;
		private Point _StartPoint;
		private Point _EndPoint;
		
		public override void Prepare(Graphics aGraphics, Control aControl)
		{
			_Popup = (PopupMenuPopup)aControl;
			_Style = _Popup.Style;
			_Colors = _Popup.Colors;
			_Brushes = new PopupMenuPopupBrushes(_Colors);
			_Pens = new PopupMenuPopupPens(_Colors);
			_FillRectangle = _Popup.Bounds.AsZeroBasisRectangle;
			_BorderRectangle = _Popup.Bounds.AsZeroBasisDrawRectangle;
			// The strip colour fills the column between the left border and the items.
			_StartPoint = new Point(1, 1);
			// The line ends one pixel above the border's bottom edge; a border rectangle with
			// Bottom 100 gives a line from (1, 1) to (1, 99).
			_EndPoint = new Point(1, _BorderRectangle.Bottom - 1);
		}
		
		public override void Paint(Graphics aGraphics, Control aControl)
		{
			// Order matters: the outline is drawn last so it stays on top of the fill and the
			// strip line.
			aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
			aGraphics.DrawLine(_Pens.ImageStrip, _StartPoint, _EndPoint);
			aGraphics.DrawRectangle(_Pens.Border, _BorderRectangle);
		}
		
		/// <summary>
		/// The rectangles and points are kept and replaced by the next Prepare.
		/// </summary>
		public override void Cleanup(Graphics aGraphics, Control aControl)
		{
			_Popup = null;
			_Style = null;
			_Colors = null;
			_Brushes = null;
			_Pens = null;
		}
		
		public PopupMenuPopup Popup
		{
			get
			{
				return _Popup;
			}
		}
		
		public PopupMenuPopupColors Colors
		{
			get
			{
				return _Colors;
			}
		}
		
		public PopupMenuPopupBrushes Brushes
		{
			get
			{
				return _Brushes;
			}
		}
		
		public PopupMenuPopupPens Pens
		{
			get
			{
				return _Pens;
			}
		}
		
		public Rectangle FillRectangle
		{
			get
			{
				return _FillRectangle;
			}
		}
		
		public Rectangle BorderRectangle
		{
			get
			{
				return _BorderRectangle;
			}
		}
		
		public Point StartPoint
		{
			get
			{
				return _StartPoint;
			}
		}
		
		public Point EndPoint
		{
			get
			{
				return _EndPoint;
			}
		}
	}
}
