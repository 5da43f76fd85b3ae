/*
 * Blue XP theme colours for a menubar. They set the bar's fill and give each of its menu buttons a
 * new blue XP button colour set.
 */
using System.Drawing;

namespace quavono
{
public class BlueXPThemeMenubarColors: MenubarColors
{
    #region Generic

    public BlueXPThemeMenubarColors()
    {
        Fill = Color.FromArgb(236, 233, 216);
    }

    #endregion

    #region Functions

    /// <summary>
    /// Each button gets its own new instance. A bar whose MenuButtons collection is null is left as
    /// it is.
    /// </summary>
    public override void Apply(Control aControl)
    {
        Menubar theMenubar = (Menubar)aControl;
        if (theMenubar.MenuButtons != null) {
            foreach (MenuButton theMenuButton in theMenubar.MenuButtons) {
                theMenuButton.Colors = new BlueXPThemeMenuButtonColors();
            }
        }
    }

    #endregion
}
}
