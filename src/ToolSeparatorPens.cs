/*
 * Builds pens from separator colors; each Line access makes a new Pen from the current line color.
 */
using System.Drawing;

namespace quavono
{
	public class ToolSeparatorPens
	{
		private ToolSeparatorColors _Colors;

		public ToolSeparatorPens(ToolSeparatorColors aToolSeparatorColors)
		{
			_Colors = aToolSeparatorColors;
		}

		public Pen Line
		{
			get {return new Pen(_Colors.Line);}
		}
	}
}
