/*
 * Mirrors the shared XP container colors in TackleBox.Colors, copying them at construction and on
 * each SystemColorsChanged call.
 */
namespace quavono
{
	public class XPThemeContainerColors : ContainerColors
	{
		public XPThemeContainerColors()
		{
			Copy(TackleBox.Colors.XPThemeContainerColors);
		}

		public override void SystemColorsChanged()
		{
			Copy(TackleBox.Colors.XPThemeContainerColors);
		}
	}
}
