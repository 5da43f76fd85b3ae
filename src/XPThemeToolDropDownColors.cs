/*
 * Loads its accent settings from TackleBox.Colors.XPThemeToolDropDownColors when constructed, and
 * loads them again each time SystemColorsChanged is called.
 */
namespace quavono
{
	public class XPThemeToolDropDownColors : ToolDropDownColors
	{
		public XPThemeToolDropDownColors() : base()
		{
			Copy(TackleBox.Colors.XPThemeToolDropDownColors);
		}
		
		//********************
		//Public Methods -
		//********************
		
		public override void SystemColorsChanged()
		{
			Copy(TackleBox.Colors.XPThemeToolDropDownColors);
		}
	}
}
