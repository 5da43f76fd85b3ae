/*
 * Mirrors the shared XP cell colors in TackleBox.Colors, copying them at construction and again
 * whenever SystemColorsChanged is called.
 */
namespace quavono
{
	public class XPThemeContainerCellColors : ContainerCellColors
	{
		public XPThemeContainerCellColors()
		{
			Copy(TackleBox.Colors.XPThemeContainerCellColors);
		}

		public override void SystemColorsChanged()
		{
			Copy(TackleBox.Colors.XPThemeContainerCellColors);
		}
	}
}
