/*
 * Wraps a DropDownPopupColors and hands out a new solid brush of its current fill color on each
 * read.
 */
using System.Drawing;

namespace quavono
{
    public class DropDownPopupBrushes
    {
        DropDownPopupColors _Colors;

        public DropDownPopupBrushes(DropDownPopupColors aDropDownPopupColors)
        {
            _Colors = aDropDownPopupColors;
        }

        public Brush Fill { get { return new SolidBrush(_Colors.Fill); } }
    }

}
