/*
 * Copies TackleBox.Colors.XPThemeSystemButtonColors when constructed and again whenever
 * SystemColorsChanged runs.
 */
namespace quavono
{
	public class XPThemeSystemButtonColors : SystemButtonColors
	{
		public XPThemeSystemButtonColors()
		{
			Copy(TackleBox.Colors.XPThemeSystemButtonColors);
		}
		
		public override void
		  SystemColorsChanged()
		{
			Copy(TackleBox.Colors.XPThemeSystemButtonColors);
		}
	}
}
