/*
 * Loads its text colors from TackleBox.Colors.XPThemeTextControlColors when constructed, and loads
 * them again each time SystemColorsChanged is called.
 */
namespace quavono
{
	public class XPThemeTextControlColors : TextControlColors
	{
		public XPThemeTextControlColors() : base()
		{
			Copy(TackleBox.Colors.XPThemeTextControlColors);
		}
		
		//********************
		//Public Methods -
		//********************
		
		public override void SystemColorsChanged()
		{
			Copy(TackleBox.Colors.XPThemeTextControlColors);
		}
	}
}
