/*
 * Supplies the brush MenubarPainter fills the menubar with, built from a MenubarColors set.
 */
using System.Drawing;

namespace quavono
{
public class MenubarBrushes
{
    #region Elements

    private MenubarColors _Colors;

    #endregion

    #region Generic

    public MenubarBrushes(MenubarColors aMenubarColors)
    {
        _Colors = aMenubarColors;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Each access returns a new SolidBrush built from the current Fill.
    /// </summary>
    public Brush Fill
    {
        get {return new SolidBrush(_Colors.Fill);}
    }

    #endregion
}
}
