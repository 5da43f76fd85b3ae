/*
 * Sets a tool separator's fill and a slightly darker line color when constructed.
 */
using System.Drawing;

namespace quavono
{
	public class MetallicXPThemeToolSeparatorColors : ToolSeparatorColors
	{
		public MetallicXPThemeToolSeparatorColors()
		{
			Fill = Color.FromArgb(229, 228, 232);
			Line = Color.FromArgb(186, 186, 189);
		}
	}
}
