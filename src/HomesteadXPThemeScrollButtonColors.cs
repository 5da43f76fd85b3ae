/*
 * Homestead scroll button colors, with equal fill and border colors so that a shown border blends
 * into the fill, and an olive hot arrow.
 */
using System.Drawing;

namespace quavono
{
	public class HomesteadXPThemeScrollButtonColors : ScrollButtonColors
	{
		public HomesteadXPThemeScrollButtonColors()
		{
			Fill = Color.FromArgb(211, 221, 185);
			Border = Color.FromArgb(211, 221, 185);
			Arrow = Color.FromArgb(142, 153, 125);
			HotArrow = Color.Olive;
			ShowHotArrow = true;
		}
	}
}
