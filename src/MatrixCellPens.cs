/*
 * Supplies the pens a MatrixCellPainter draws cell borders and the focus outline with, each built
 * on demand from the current colours of a MatrixCellColors set.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace quavono
{
public class MatrixCellPens
{
    #region Elements

    private MatrixCellColors _Colors;

    #endregion

    #region Generic

    public MatrixCellPens(MatrixCellColors aMatrixCellColors)
    {
        _Colors = aMatrixCellColors;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Each access makes a new one-pixel Pen from the colour, so a colour change shows at the next
    /// access.
    /// </summary>
    public Pen Border
    {
        get {return new Pen(_Colors.Border);}
    }

    public Pen HotBorder
    {
        get {return new Pen(_Colors.HotBorder);}
    }

    public Pen DisabledBorder
    {
        get {return new Pen(_Colors.DisabledBorder);}
    }

    public Pen DisabledSelectedBorder
    {
        get {return new Pen(_Colors.DisabledSelectedBorder);}
    }

    public Pen SelectedBorder
    {
        get {return new Pen(_Colors.SelectedBorder);}
    }

    /// <summary>
    /// Dotted pen that MatrixCellPainter.Paint draws over a solid black line. DashOffset 2 shifts
    /// the dot pattern by two pen widths, which is two pixels at this width.
    /// </summary>
    public Pen Focus
    {
        get {
            Pen p;
            p= new Pen(_Colors.Focus);
            p.DashOffset = 2;
            p.DashStyle = DashStyle.Dot;
            return p;}
    }

    #endregion
}
}
