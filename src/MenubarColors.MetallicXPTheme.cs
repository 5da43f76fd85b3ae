/*
 * Metallic XP theme colours for a menubar. They set the bar's fill and give each of its menu
 * buttons a new metallic XP button colour set.
 */
using System.Drawing;

namespace quavono
{
public class MetallicXPThemeMenubarColors: MenubarColors
{
    #region Generic

    public MetallicXPThemeMenubarColors()
    {
        Fill = Color.FromArgb(229, 228, 232);
    }

    #endregion

    #region Functions

    /// <summary>
    /// Each button gets its own new instance. A bar whose MenuButtons collection is null is left
    /// untouched.
    /// </summary>
    public override void Apply(Control aControl)
    {
        Menubar theMenubar = (Menubar)aControl;
        if (theMenubar.MenuButtons != null) {
            foreach (MenuButton theMenuButton in theMenubar.MenuButtons) {
                theMenuButton.Colors = new MetallicXPThemeMenuButtonColors();
            }
        }
    }

    #endregion
}
}
