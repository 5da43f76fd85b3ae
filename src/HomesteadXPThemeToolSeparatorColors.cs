/*
 * Sets the same fixed separator fill and line colors as the blue variant when constructed.
 */
using System.Drawing;

namespace quavono
{
	public class HomesteadXPThemeToolSeparatorColors : ToolSeparatorColors
	{
		public HomesteadXPThemeToolSeparatorColors()
		{
			Fill = Color.FromArgb(239, 237, 222);
			Line = Color.FromArgb(197, 194, 184);
		}
	}
}
