/*
 * Fixed menu button colours for the metallic XP theme. Applying them to a button also gives the
 * button's popup a new metallic XP popup colour set.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
public class MetallicXPThemeMenuButtonColors: MenuButtonColors
{
    #region Generic

    /// <summary>
    /// The normal, disabled and displayed fills are all the same colour, so only hot changes the
    /// background.
    /// </summary>
    public MetallicXPThemeMenuButtonColors()
    {
        Fill = Color.FromArgb(229, 228, 232);
        DisabledFill = Color.FromArgb(229, 228, 232);
        DisplayedFill = Color.FromArgb(229, 228, 232);
        HotFill = Color.FromArgb(199, 199, 202);
        HotBorder = Color.FromArgb(169, 171, 181);
        DisplayedBorder = Color.FromArgb(126, 126, 129);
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
        theMenuButton.MenuPopup.Colors = new MetallicXPThemeMenuPopupColors();
    }

    #endregion
}
}
