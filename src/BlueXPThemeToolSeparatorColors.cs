/*
 * Fixed fill and line colors for a tool separator, set when constructed.
 */
using System.Drawing;

namespace quavono
{
	public class BlueXPThemeToolSeparatorColors : ToolSeparatorColors
	{
		public BlueXPThemeToolSeparatorColors()
		{
			Fill = Color.FromArgb(239, 237, 222);
			Line = Color.FromArgb(197, 194, 184);
		}
	}
}
