/*
 * Sets this theme's overlay fill color and leaves ShowFill at its default.
 */
using System.Drawing;

namespace quavono
{
	public class HomesteadXPThemeControlOverlayColors : ControlOverlayColors
	{
		public HomesteadXPThemeControlOverlayColors()
		{
			Fill = Color.FromArgb(0xec, 0xe9, 0xd8);
		}
	}
}
