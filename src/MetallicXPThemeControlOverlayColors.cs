/*
 * Sets this theme's overlay fill color and leaves ShowFill at its default.
 */
using System.Drawing;

namespace quavono
{
	public class MetallicXPThemeControlOverlayColors : ControlOverlayColors
	{
		public MetallicXPThemeControlOverlayColors()
		{
			Fill = Color.FromArgb(0xe5, 0xe4, 0xe8);
		}
	}
}
