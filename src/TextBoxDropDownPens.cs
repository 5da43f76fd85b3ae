/*
 * Pen factory over a TextBoxDropDownColors. Each property returns a new Pen built from the current
 * color, and the two focus pens are dotted and offset by 2. The painter creates one of these in
 * Prepare.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
    public class TextBoxDropDownPens
    {
        private TextBoxDropDownColors _Colors;
        public Pen Border { get { return new Pen(_Colors.Border); } }
        public Pen HotBorder { get { return new Pen(_Colors.HotBorder); } }
        public Pen DisabledBorder { get { return new Pen(_Colors.DisabledBorder); } }
        public Pen SelectedBorder { get { return new Pen(_Colors.SelectedBorder); } }
        public Pen DisabledSelectedBorder { get { return new Pen(_Colors.DisabledSelectedBorder); } }
        public Pen HotSelectedBorder { get { return new Pen(_Colors.HotSelectedBorder); } }
        public Pen Focus
        {
            get
            {
                Pen pn = new Pen(_Colors.Focus);
                // DashOffset moves where the dot pattern starts along the outline. Both focus pens
                // use the same offset and style.
                pn.DashOffset = 2;
                pn.DashStyle = DashStyle.Dot;
                return pn;
            }
        }
        public Pen SelectedFocus
        {
            get
            {
                Pen pn = new Pen(_Colors.SelectedFocus);
                pn.DashOffset = 2;
                pn.DashStyle = DashStyle.Dot;
                return pn;
            }
        }

        public TextBoxDropDownPens(TextBoxDropDownColors aTextBoxDropDownColors)
        {
            _Colors = aTextBoxDropDownColors;
        }
    }
}
