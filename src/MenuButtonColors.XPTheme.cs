/*
 * Menu button colours that mirror the shared XP theme set in TackleBox.Colors. The set is copied
 * at construction and again whenever SystemColorsChanged runs.
 */
using System.Drawing.Drawing2D;

namespace quavono
{
public class XPThemeMenuButtonColors: MenuButtonColors
{
    #region Generic

    public XPThemeMenuButtonColors()
    {
        Copy(TackleBox.Colors.XPThemeMenuButtonColors);
    }

    #endregion

    #region Functions

    public override void SystemColorsChanged()
    {
        Copy(TackleBox.Colors.XPThemeMenuButtonColors);
    }

    /// <summary>
    /// Unlike the fixed themes, this skips a button that has no MenuPopup. It assigns
    /// TackleBox.Colors.XPThemeMenuPopupColors instead of constructing a new popup set.
    /// </summary>
    public override void Apply(Control aControl)
    {
        MenuButton theMenuButton = (MenuButton)aControl;
        if (theMenuButton.MenuPopup != null) {
            theMenuButton.MenuPopup.Colors = TackleBox.Colors.XPThemeMenuPopupColors;
        }
    }

    #endregion
}
}
