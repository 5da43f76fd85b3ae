/*
 * Scroll button colors for the blue scheme, with the hot arrow switched on so hot buttons draw
 * their arrow in navy.
 */
using System.Drawing;

namespace quavono
{
	public class BlueXPThemeScrollButtonColors : ScrollButtonColors
	{
		public BlueXPThemeScrollButtonColors()
		{
			Fill = Color.FromArgb(195, 213, 253);
			Border = Color.FromArgb(130, 164, 214);
			Arrow = Color.FromArgb(130, 164, 214);
			HotArrow = Color.Navy;
			ShowHotArrow = true;
		}
	}
}
