/*
 * Builds a new one-pixel Pen on every read for each system button color, taking the color from the
 * held SystemButtonColors at that moment. SystemButtonPainter uses the bevel, border and focus
 * pens.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
	public class SystemButtonPens
	{
		private SystemButtonColors _Colors;
		
		public SystemButtonPens(SystemButtonColors aSystemButtonColors)
		{
			_Colors = aSystemButtonColors;
		}

		public Pen LeftTopOuterBevel
		{
			get { return new Pen(_Colors.LeftTopOuterBevel); }
		}

		public Pen LeftTopInnerBevel
		{
			get { return new Pen(_Colors.LeftTopInnerBevel); }
		}

		public Pen RightBottomInnerBevel
		{
			get { return new Pen(_Colors.RightBottomInnerBevel); }
		}

		public Pen RightBottomOuterBevel
		{
			get { return new Pen(_Colors.RightBottomOuterBevel); }
		}

		public Pen DefaultBorder
		{
			get { return new Pen(_Colors.DefaultBorder); }
		}

		public Pen DownOuterBorder
		{
			get { return new Pen(_Colors.DownOuterBorder); }
		}

		public Pen DownInnerBorder
		{
			get { return new Pen(_Colors.DownInnerBorder); }
		}

		public Pen Focus
		{
			get
			{
				Pen pen;
				
				// The focus pen is dotted, and DashOffset 2 shifts where the dot pattern starts
				// along each line of the focus rectangle.
				pen = new Pen(_Colors.Focus);
				pen.DashStyle  = DashStyle.Dot;
				pen.DashOffset = 2;
				
				return pen;
			}
		}

		public Pen Text
		{
			get { return new Pen(_Colors.Text); }
		}

		public Pen DisabledText
		{
			get { return new Pen(_Colors.DisabledText); }
		}

		public Pen DisabedTextShadow
		{
			get { return new Pen(_Colors.DisabledTextShadow); }
		}
	}
}
