/*
 * Paints a drop-down popup. Prepare caches the popup's colors, brush and pen factories, the
 * zero-based fill and border rectangles and a one-row accent segment. Paint fills the popup,
 * outlines it, then draws the accent if it is turned on. Cleanup clears the object references.
 * Paint depends on Prepare having run for the same control.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
	public class ToolDropDownPopupPainter : Painter
	{
		private ToolDropDownPopup _Popup;
		private DropDownPopupColors _Colors;
		private DropDownPopupBrushes _Brushes;
		private DropDownPopupPens _Pens;
		private Rectangle _FillRectangle;
		private Rectangle _BorderRectangle;
		private int _ControlWidth;
		private Point _ControlAccentStart;
		private Point _ControlAccentEnd;

		public override void Prepare(Graphics aGraphics, Control aControl)
		{
			_Popup = (ToolDropDownPopup)aControl;
			_Colors = _Popup.Colors;
			_Brushes = new DropDownPopupBrushes(_Colors);
			_Pens = new DropDownPopupPens(_Colors);
			_FillRectangle = _Popup.Bounds.AsZeroBasisRectangle;
			_BorderRectangle = _Popup.Bounds.AsZeroBasisDrawRectangle;
			_ControlWidth = _Popup.ControlWidth;
			// The accent runs along the top edge under the tool, between the border's corner pixels.
			_ControlAccentStart = new Point(1, 0);
			// The accent spans only ControlWidth, not the whole popup; e.g. ControlWidth 24 gives
			// a segment from (1,0) to (22,0).
			_ControlAccentEnd = new Point(_ControlWidth - 2, 0);
		}

		public override void Paint(Graphics aGraphics, Control aControl)
		{
			// The order matters: the border is drawn over the fill, and the accent is drawn over
			// the border's top edge.
			aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
			aGraphics.DrawRectangle(_Pens.Border, _BorderRectangle);
			if (_Colors.ShowControlAccent)
				{
				aGraphics.DrawLine(_Pens.ControlAccent, _ControlAccentStart, _ControlAccentEnd);
				}
		}

		public override void Cleanup(Graphics aGraphics, Control aControl)
		{
			// The geometry fields are not reset here; the next Prepare overwrites them.
			_Popup = null;
			_Colors = null;
			_Brushes = null;
			_Pens = null;
		}

		public ToolDropDownPopup Popup
		{
			get {return _Popup;}
		}

		public DropDownPopupColors Colors
		{
			get {return _Colors;}
		}

		public DropDownPopupBrushes Brushes
		{
			get {return _Brushes;}
		}

		public DropDownPopupPens Pens
		{
			get {return _Pens;}
		}

		public Rectangle FillRectangle
		{
			get {return _FillRectangle;}
		}

		public Point ControlAccentStart
		{
			get {return _ControlAccentStart;}
		}

		public Point ControlAccentEnd
		{
			get {return _ControlAccentEnd;}
		}

		public Rectangle BorderRectangle
		{
			get {return _BorderRectangle;}
		}
	}
}
