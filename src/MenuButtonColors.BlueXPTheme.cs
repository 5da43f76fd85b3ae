/*
 * Fixed menu button colours for the blue XP theme. Applying them to a button also gives the
 * button's popup the matching blue XP popup colour set.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
public class BlueXPThemeMenuButtonColors: MenuButtonColors
{
    #region Generic

    /// <summary>
    /// The disabled fill equals the normal fill. No normal or disabled border colour is set, since
    /// the base constructor hides those borders.
    /// </summary>
    public BlueXPThemeMenuButtonColors()
    {
        Fill = Color.FromArgb(236, 233, 216);
        DisabledFill = Color.FromArgb(236, 233, 216);
        DisplayedFill = Color.FromArgb(239, 237, 222);
        HotFill = Color.FromArgb(193, 210, 238);
        HotBorder = Color.FromArgb(49, 106, 197);
        DisplayedBorder = Color.FromArgb(138, 134, 122);
        Text = Color.Black;
        HotText = Color.Black;
        DisplayedText = Color.Black;
        DisabledText = Color.FromArgb(197, 194, 184);
    }

    #endregion

    #region Functions

    /// <summary>
    /// Expects a MenuButton whose MenuPopup is already set. Any other control fails the cast with
    /// InvalidCastException.
    /// </summary>
    public override void Apply(Control aControl)
    {
        MenuButton theMenuButton = (MenuButton)aControl;
        theMenuButton.MenuPopup.Colors = new BlueXPThemeMenuPopupColors();
    }

    #endregion
}
}
