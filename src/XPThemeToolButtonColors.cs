/*
 * Loads its button colors from TackleBox.Colors.XPThemeToolButtonColors when constructed, and
 * loads them again each time SystemColorsChanged is called.
 */
namespace quavono
{
	public class XPThemeToolButtonColors : ToolButtonColors
	{
		public XPThemeToolButtonColors() : base()
		{
			Copy(TackleBox.Colors.XPThemeToolButtonColors);
		}
		
		//********************
		//Public Methods -
		//********************
		
		public override void SystemColorsChanged()
		{
			Copy(TackleBox.Colors.XPThemeToolButtonColors);
		}
	}
}
