/*
 * Wraps a DropDownPopupColors and builds a new one-pixel Pen from the current border, fill or
 * accent color each time a property is read.
 */
using System.Drawing;

namespace quavono
{
    public class DropDownPopupPens
    {
        DropDownPopupColors _Colors;

        public DropDownPopupPens(DropDownPopupColors aDropDownPopupColors)
        {
            _Colors = aDropDownPopupColors;
        }

        public Pen Border { get { return new Pen(_Colors.Border); } }

        public Pen Fill { get { return new Pen(_Colors.Fill); } }

        public Pen ControlAccent { get { return new Pen(_Colors.ControlAccent); } }
    }

}
