/*
 * Gives container cells one theme's fixed colors. The disabled fill and border repeat the normal
 * ones, and the show flags keep the base defaults that hide borders and the hot fill.
 */
using System.Drawing;

namespace quavono
{
	public class BlueXPThemeContainerCellColors : ContainerCellColors
	{
		public BlueXPThemeContainerCellColors()
		{
			Fill = Color.FromArgb(0xec, 0xe9, 0xd8);
			Border = Color.FromArgb(0xc5, 0xc2, 0xb8);
			HotFill = Color.FromArgb(0xc1, 0xd2, 0xee);
			HotBorder = Color.FromArgb(0x31, 0x6a, 0xc5);
			DisabledFill = Color.FromArgb(0xec, 0xe9, 0xd8);
			DisabledBorder = Color.FromArgb(0xc5, 0xc2, 0xb8);
		}
	}
}
