/*
 * Gives containers this theme's fixed colors. Only the hot fill differs from the normal ones; the
 * hot border and the disabled values repeat them.
 */
using System.Drawing;

namespace quavono
{
	public class MetallicXPThemeContainerColors : ContainerColors
	{
		public MetallicXPThemeContainerColors()
		{			
			Fill = Color.FromArgb(0xe5, 0xe4, 0xe8);
			Border = Color.FromArgb(0xa9, 0xab, 0xb5);
			HotFill = Color.FromArgb(0xc7, 0xc7, 0xca);
			HotBorder = Color.FromArgb(0xa9, 0xab, 0xb5);
			DisabledFill = Color.FromArgb(0xe5, 0xe4, 0xe8);
			DisabledBorder = Color.FromArgb(0xa9, 0xab, 0xb5);
		}
	}
}
