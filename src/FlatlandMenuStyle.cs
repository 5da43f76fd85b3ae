/*
 * Sets up a concrete MenuStyle with fixed sizes, margins, a wait time and the shared TackleBox
 * font. All of these are set once in the constructor through the protected setters of MenuStyle.
 */
namespace quavono
{
	public class FlatlandMenuStyle : MenuStyle
	{
		public FlatlandMenuStyle()
		{
			SetMenuItemHeight(22);
			SetMenuItemHeightWithImage(23);
			SetImageStripWidth(23);
			SetImageStripSeparation(6);
			SetSideCarArrowStripWidth(18);
			SetMenuItemShortcutSeparation(8);
			SetMenuItemCheckBoxOffset(1);
			SetMenuItemCheckBoxWidth(20);
			SetMenuItemCheckBoxHeight(20);
			SetMenuButtonHeight(19);
			SetMenuButtonLeftTextPadding(9);
			SetMenuButtonRightTextPadding(9);
			SetMenuItemTextWidthSeparation(6);
			SetMenuItemSeparatorHeight(3);
			SetFirstMenuButtonLeftMargin(2);
			SetMenuButtonTopMargin(2);
			SetMenubarHeight(25);
			SetSideCarLauncherWaitTime(500);
			SetBorderThickness(2);
			SetShadowThickness(4);

			// SetFont stores a clone, so this style keeps its own Font object.
			SetFont(TackleBox.Fonts.Font);
		}
	}
}
