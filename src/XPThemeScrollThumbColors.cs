/*
 * Copies TackleBox.Colors.XPThemeScrollThumbColors at construction and again in
 * SystemColorsChanged.
 */
namespace quavono
{
	public class XPThemeScrollThumbColors : ScrollThumbColors
	{
		public XPThemeScrollThumbColors()
		{
			Copy(TackleBox.Colors.XPThemeScrollThumbColors);
		}
		
		public override void
		  SystemColorsChanged()
		{
			Copy(TackleBox.Colors.XPThemeScrollThumbColors);
		}
	}
}
