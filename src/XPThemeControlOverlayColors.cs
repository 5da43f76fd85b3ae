/*
 * Mirrors the shared XP overlay colors in TackleBox.Colors, copying them at construction and again
 * on each SystemColorsChanged call.
 */
namespace quavono
{
	public class XPThemeControlOverlayColors : ControlOverlayColors
	{
		public XPThemeControlOverlayColors()
		{
			Copy(TackleBox.Colors.XPThemeControlOverlayColors);
		}

		public override void SystemColorsChanged()
		{
			Copy(TackleBox.Colors.XPThemeControlOverlayColors);
		}
	}
}
