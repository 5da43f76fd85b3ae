/*
 * Keeps this scroll bar color set equal to the shared XP theme set in TackleBox.Colors, copying
 * that set at construction and again whenever system colors change. Apply gives the bar's two
 * buttons and its thumb the shared theme button and thumb sets, and picks the child names by the
 * bar's orientation.
 */
using System.Windows.Forms;

namespace quavono
{
	/// <summary>
	/// These are the ScrollBar colors that match the new Microsoft Windows XP
	/// Gray Theme.
	/// </summary>
	public class XPThemeScrollBarColors : ScrollBarColors
	{
		public XPThemeScrollBarColors()
		{
			Copy(TackleBox.Colors.XPThemeScrollBarColors);
		}

		#region Overridings

		public override void SystemColorsChanged()
		{
			Copy(TackleBox.Colors.XPThemeScrollBarColors);
		}
		
		public override void Apply(Control aControl)
		{
			// A control that is neither a vertical nor a horizontal scroll bar is left unchanged.
			if(aControl is VerticalScrollBar)
			{
				VerticalScrollBar vsb = (VerticalScrollBar)aControl;
				vsb.TopButton.Colors = TackleBox.Colors.XPThemeScrollButtonColors;
				vsb.BottomButton.Colors = TackleBox.Colors.XPThemeScrollButtonColors;
				vsb.Thumb.Colors = TackleBox.Colors.XPThemeScrollThumbColors;
			}
			else if(aControl is HorizontalScrollBar)
			{
				HorizontalScrollBar hsb = (HorizontalScrollBar)aControl;
				hsb.LeftButton.Colors = TackleBox.Colors.XPThemeScrollButtonColors;
				hsb.RightButton.Colors = TackleBox.Colors.XPThemeScrollButtonColors;
				hsb.Thumb.Colors = TackleBox.Colors.XPThemeScrollThumbColors;
			}
		}

		#endregion
	}
}
