/*
 * Builds brushes from separator colors; each Fill access makes a new SolidBrush from the current
 * color.
 */
using System.Drawing;

namespace quavono
{
	public class ToolSeparatorBrushes
	{
		private ToolSeparatorColors _Colors;

		public ToolSeparatorBrushes(ToolSeparatorColors aToolSeparatorColors)
		{
			_Colors = aToolSeparatorColors;
		}

		public Brush Fill
		{
			get {return new SolidBrush(_Colors.Fill);}
		}
	}
}
