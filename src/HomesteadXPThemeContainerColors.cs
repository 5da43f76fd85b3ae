/*
 * Gives containers this theme's fixed fill and border colors. The disabled values equal the normal
 * ones, and only the hot pair differs.
 */
using System.Drawing;

namespace quavono
{
	public class HomesteadXPThemeContainerColors : ContainerColors
	{
		public HomesteadXPThemeContainerColors()
		{
			Fill = Color.FromArgb(0xec, 0xe9, 0xd8);
			Border = Color.FromArgb(0xc5, 0xc2, 0xb8);
			HotFill = Color.FromArgb(0xce, 0xd1, 0xc3);
			HotBorder = Color.FromArgb(0x93, 0xa0, 0x70);
			DisabledFill = Color.FromArgb(0xec, 0xe9, 0xd8);
			DisabledBorder = Color.FromArgb(0xc5, 0xc2, 0xb8);
		}
	}
}
