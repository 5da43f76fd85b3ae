/*
 * Menubar colours that copy the shared XP theme set in TackleBox.Colors, both at construction and
 * again on SystemColorsChanged.
 */
namespace quavono
{
public class XPThemeMenubarColors: MenubarColors
{
    #region Generic

    public XPThemeMenubarColors()
    {
        Copy(TackleBox.Colors.XPThemeMenubarColors);
    }

    #endregion

    #region Functions

    public override void SystemColorsChanged()
    {
        Copy(TackleBox.Colors.XPThemeMenubarColors);
    }

    /// <summary>
    /// Every button is given TackleBox.Colors.XPThemeMenuButtonColors instead of a new instance per
    /// button. A null MenuButtons collection is skipped.
    /// </summary>
    public override void Apply(Control aControl)
    {
        Menubar theMenubar = (Menubar)aControl;
        if (theMenubar.MenuButtons != null) {
            foreach (MenuButton theMenuButton in theMenubar.MenuButtons) {
                theMenuButton.Colors = TackleBox.Colors.XPThemeMenuButtonColors;
            }
        }
    }

    #endregion
}
}
