/*
 * Copies separator colors from TackleBox.Colors when constructed and again on each system colors
 * change.
 */
namespace quavono
{
	public class XPThemeToolSeparatorColors : ToolSeparatorColors
	{
		public XPThemeToolSeparatorColors()
		{
			Copy(TackleBox.Colors.XPThemeToolSeparatorColors);
		}

		public override void SystemColorsChanged()
		{
			Copy(TackleBox.Colors.XPThemeToolSeparatorColors);
		}
	}
}
