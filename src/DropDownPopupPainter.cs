/*
 * Paints a DropDownPopup in three steps. Prepare caches the popup, its colors, fresh brush and pen
 * wrappers and the zero-based rectangles. Paint fills, outlines and optionally draws the top
 * accent, and Cleanup releases the object references. Prepare must run before Paint, because Paint
 * reads only the cached fields.
 */
using System.Drawing;

namespace quavono
{
    public class DropDownPopupPainter : Painter
    {
        DropDownPopup _Popup;
        DropDownPopupColors _Colors;
        DropDownPopupBrushes _Brushes;
        DropDownPopupPens _Pens;
        Rectangle _FillRectangle;
        Rectangle _BorderRectangle;
        int _ControlWidth;
        Point _ControlAccentStart;
        Point _ControlAccentEnd;

        public override void Prepare(Graphics aGraphics, Control aControl)
        {
            _Popup = (DropDownPopup)aControl;
            _Colors = _Popup.Colors;
            _Brushes = new DropDownPopupBrushes(_Colors);
            _Pens = new DropDownPopupPens(_Colors);
            _FillRectangle = _Popup.Bounds.AsZeroBasisRectangle;
            _BorderRectangle = _Popup.Bounds.AsZeroBasisDrawRectangle;
            _ControlWidth = _Popup.ControlWidth;
            // The accent runs along the top edge under the drop-down control, between the border's
            // corner pixels, so the control and the popup join.
            _ControlAccentStart = new Point(1, 0);
            // With a ControlWidth of 120 the accent runs from (1,0) to (118,0); Paint draws it
            // after the border, so it overwrites that stretch of the border's top line.
            _ControlAccentEnd = new Point(_ControlWidth - 2, 0);
        }

        public override void Paint(Graphics aGraphics, Control aControl)
        {
            aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
            aGraphics.DrawRectangle(_Pens.Border, _BorderRectangle);
            if (_Colors.ShowControlAccent)
                aGraphics.DrawLine(_Pens.ControlAccent, _ControlAccentStart, _ControlAccentEnd);
        }

        public override void Cleanup(Graphics aGraphics, Control aControl)
        {
            // Only references are cleared; the rectangles and accent points keep their last values
            // until the next Prepare.
            _Popup = null;
            _Colors = null;
            _Brushes = null;
            _Pens = null;
        }

        public DropDownPopup Popup { get { return _Popup; } }

        public DropDownPopupColors Colors { get { return _Colors; } }

        public DropDownPopupBrushes Brushes { get { return _Brushes; } }

        public DropDownPopupPens Pens { get { return _Pens; } }

        public Rectangle FillRectangle { get { return _FillRectangle; } }

        public Point ControlAccentStart { get { return _ControlAccentStart; } }

        public Point ControlAccentEnd { get { return _ControlAccentEnd; } }

        public Rectangle BorderRectangle { get { return _BorderRectangle; } }
    }
}
