/*
 * Metallic scroll button colors, with equal fill and border colors so that a shown border blends
 * into the fill, and a black hot arrow.
 */
using System.Drawing;

namespace quavono
{
	public class MetallicXPThemeScrollButtonColors : ScrollButtonColors
	{
		public MetallicXPThemeScrollButtonColors()
		{
			Fill = Color.FromArgb(226, 227, 234);
			Border = Color.FromArgb(226, 227, 234);
			Arrow = Color.FromArgb(160, 165, 190);
			HotArrow = Color.Black;
			ShowHotArrow = true;
		}
	}
}
