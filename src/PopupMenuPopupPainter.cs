using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	/// <summary>
	/// Paints the popup background: fill, then the image strip line, then the border.
	/// </summary>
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
		
		public override void Paint(Graphics aGraphics, Control aControl)
		{
			// The border is drawn last so neither the fill nor the strip line covers it.
			aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
			aGraphics.DrawLine(_Pens.ImageStrip, _StartPoint, _EndPoint);
			aGraphics.DrawRectangle(_Pens.Border, _BorderRectangle);
		}
		
		/// <summary>
		/// Drops the object references. The cached rectangles and points keep their values.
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
