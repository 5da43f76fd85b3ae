/*
 * Paints a menubar through the Painter cycle. Prepare casts the control to Menubar and captures
 * its colours, a brush set and its zero-based bounds; Paint fills those bounds; and Cleanup drops
 * the object references, leaving _FillRectangle until the next Prepare.
 */
using System.Drawing;

namespace quavono
{
public class MenubarPainter : Painter
{
    #region Elements

    private Menubar _Menubar;
    private MenubarColors _Colors;
    private MenubarBrushes _Brushes;

    private Rectangle _FillRectangle;

    #endregion

    #region Functions

    public override void Prepare(Graphics aGraphics, Control aControl)
    {
        _Menubar = (Menubar)aControl;
        _Colors = _Menubar.Colors;
        _Brushes = new MenubarBrushes(_Colors);
        _FillRectangle = _Menubar.Bounds.AsZeroBasisRectangle;
    }

    public override void Paint(Graphics aGraphics, Control aControl)
    {
        PaintFill(aGraphics);
    }

    public override void Cleanup(Graphics aGraphics, Control aControl)
    {
        _Menubar = null;
        _Colors = null;
        _Brushes = null;
    }

    /// <summary>
    /// Fills the whole bar with the Fill colour regardless of its state, since no enabled or hot
    /// check applies here.
    /// </summary>
    private void PaintFill(Graphics aGraphics)
    {
        aGraphics.FillRectangle(
            _Brushes.Fill,
            _FillRectangle);
    }

    #endregion

    #region Properties

    public Menubar Menubar
    {
        get {return _Menubar;}
    }

    public MenubarColors Colors
    {
        get {return _Colors;}
    }

    public MenubarBrushes Brushes
    {
        get {return _Brushes;}
    }

    public Rectangle FillRectangle
    {
        get {return _FillRectangle;}
    }

    #endregion
}
}
