/*
 * Supplies the brushes MenuButtonPainter uses to fill a menu button and draw its text, one per
 * colour in a MenuButtonColors set.
 */
using System.Drawing;

namespace quavono
{
public class MenuButtonBrushes
{
    #region Elements

    private MenuButtonColors _Colors;

    #endregion

    #region Generic

    public MenuButtonBrushes(MenuButtonColors aMenuButtonColors)
    {
        _Colors = aMenuButtonColors;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Each access builds a new SolidBrush from the current colour, so colour changes take effect
    /// at the next access without rebuilding this object.
    /// </summary>
    public Brush Fill
    {
        get {return new SolidBrush(_Colors.Fill);}
    }

    public Brush HotFill
    {
        get {return new SolidBrush(_Colors.HotFill);}
    }

    public Brush DisabledFill
    {
        get {return new SolidBrush(_Colors.DisabledFill);}
    }

    public Brush DisplayedFill
    {
        get {return new SolidBrush(_Colors.DisplayedFill);}
    }

    public Brush Text
    {
        get {return new SolidBrush(_Colors.Text);}
    }

    public Brush HotText
    {
        get {return new SolidBrush(_Colors.HotText);}
    }

    public Brush DisabledText
    {
        get {return new SolidBrush(_Colors.DisabledText);}
    }

    public Brush DisplayedText
    {
        get {return new SolidBrush(_Colors.DisplayedText);}
    }

    #endregion
}
}
