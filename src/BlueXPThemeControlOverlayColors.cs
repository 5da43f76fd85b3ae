/*
 * Sets this theme's overlay fill color and leaves ShowFill at its default.
 */
using System.Drawing;

namespace quavono
{
	public class BlueXPThemeControlOverlayColors : ControlOverlayColors
	{
		public BlueXPThemeControlOverlayColors()
		{
			Fill = Color.FromArgb(0xec, 0xe9, 0xd8);
		}
	}
}
