/*
 * Holds the single fill colour of a menubar. Setting it stores the value before calling
 * TriggerChanged, and InternalCopy takes the fill from another MenubarColors set.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace quavono
{
public class MenubarColors: ControlColors
{
    #region Elements

    private Color _Fill;

    #endregion

    #region Generic

    public MenubarColors()
    {
    }

    /// <summary>
    /// The cast throws InvalidCastException when given any ControlColors that is not a
    /// MenubarColors.
    /// </summary>
    protected override void InternalCopy(ControlColors aControlColors)
    {
        MenubarColors theMenubarColors = (MenubarColors)aControlColors;
        _Fill = theMenubarColors._Fill;
    }

    #endregion

    #region Properties

    public Color Fill
    {
        get {return _Fill;}
        set {
            _Fill = value;
            TriggerChanged();
        }
    }

    #endregion
}
}
