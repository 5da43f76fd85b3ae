/*
 * Fixed menu button colours for the Homestead XP theme. Applying them to a button also gives the
 * button's popup a new Homestead XP popup colour set.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
public class HomesteadXPThemeMenuButtonColors: MenuButtonColors
{
    #region Generic

    /// <summary>
    /// The disabled fill equals the normal fill. The normal and disabled border colours are left
    /// unset, because the base constructor hides those borders.
    /// </summary>
    public HomesteadXPThemeMenuButtonColors()
    {
        Fill = Color.FromArgb(236, 233, 216);
        DisabledFill = Color.FromArgb(236, 233, 216);
        DisplayedFill = Color.FromArgb(239, 237, 222);
        HotFill = Color.FromArgb(206, 209, 195);
        HotBorder = Color.FromArgb(147, 160, 112);
        DisplayedBorder = Color.FromArgb(138, 134, 122);
        Text = Color.Black;
        HotText = Color.Black;
        DisplayedText = Color.Black;
        DisabledText = Color.FromArgb(197, 194, 184);
    }

    #endregion

    #region Functions

    /// <summary>
    /// Expects a MenuButton with its MenuPopup already set. The cast throws InvalidCastException
    /// for any other control.
    /// </summary>
    public override void Apply(Control aControl)
    {
        MenuButton theMenuButton = (MenuButton)aControl;
        theMenuButton.MenuPopup.Colors = new HomesteadXPThemeMenuPopupColors();
    }

    #endregion
}
}
