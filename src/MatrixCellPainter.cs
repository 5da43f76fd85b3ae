/*
 * Paints one cell of a matrix row through the Painter cycle: Prepare copies the cell's colours,
 * text, font and zero-based geometry into fields and builds the brush and pen sets, Paint draws
 * the fill, border, optional image, text and focus outline in that order, and Cleanup drops the
 * object references. Selection, hot and focus state come from the cell's Row, so every cell of a
 * row paints the same state, while enabled state comes from ParentEnabled. Each paint step picks
 * one colour by a fixed priority: disabled-selected, then selected, hot, enabled and disabled. A
 * state whose Show flag is off falls through to the next one. The hot border and the focus outline
 * are parts of one row-wide outline, so only the edge columns draw side lines.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace quavono
{
public class MatrixCellPainter : Painter
{
    #region Elements

    /// <summary>
    /// Set by Prepare and cleared by Cleanup. The state properties read through it, so they throw
    /// NullReferenceException if used outside a Prepare–Cleanup pair.
    /// </summary>
    private MatrixCell _MatrixCell;
    private MatrixCellColors _Colors;

    private string _Text;
    private Font _Font;

    private MatrixCellBrushes _Brushes;
    /// <summary>
    /// MatrixCellPens builds a new Pen from the current colour on each property access, so a colour
    /// changed after Prepare still shows at the next access.
    /// </summary>
    private MatrixCellPens _Pens;

    private Rectangle _FillRectangle;
    private Rectangle _BorderRectangle;
    private Rectangle _ImageRectangle;
    private Point _TextLocation;
    /// <summary>
    /// Offset subtracted from the Graphics origin while the text is drawn; see PaintText.
    /// </summary>
    private Point _TranslateTransform;

    /// <summary>
    /// True only for the first column and the last visible column respectively. A column that is
    /// both gets both flags and so draws a closed rectangle.
    /// </summary>
    private bool _PaintHotLeftBorder;
    private bool _PaintHotRightBorder;

    private bool _PaintLeftFocusLine;
    private bool _PaintRightFocusLine;

    /// <summary>
    /// Corners of _BorderRectangle, shared by the hot border lines and the focus outline.
    /// </summary>
    private Point _TopLeftFocusPoint;
    private Point _TopRightFocusPoint;
    private Point _BottomLeftFocusPoint;
    private Point _BottomRightFocusPoint;
    private Rectangle _FocusRectangle;

    #endregion

    /// <summary>
    /// Chooses one fill by priority: disabled-selected, selected, hot, enabled, disabled. A
    /// disabled selected cell with ShowDisabledSelectedFill off is still selected, so it drops into
    /// the selected branch and gets SelectedFill. Nothing is filled when no branch matches, for
    /// example an enabled cell that is neither selected nor hot while ShowFill is off.
    /// </summary>
    public void PaintFill(Graphics aGraphics)
    {
        if (IsDisabledSelected && _Colors.ShowDisabledSelectedFill) {
            // A translucent state colour is laid over the normal fill rather than over whatever
            // lies beneath, but only when ShowFill allows that normal fill.
            if (_Colors.ShowFill && IsTranslucent(_Colors.DisabledSelectedFill)) {
                aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
            }
            aGraphics.FillRectangle(_Brushes.DisabledSelectedFill, _FillRectangle);
        }
        else if (IsSelected && _Colors.ShowSelectedFill) {
            if (_Colors.ShowFill && IsTranslucent(_Colors.SelectedFill)) {
                aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
            }
            aGraphics.FillRectangle(_Brushes.SelectedFill, _FillRectangle);
        }
        else if (IsHot && _Colors.ShowHotFill) {
            if (_Colors.ShowFill && IsTranslucent(_Colors.HotFill)) {
                aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
            }
            aGraphics.FillRectangle(_Brushes.HotFill, _FillRectangle);
        }
        else if (IsEnabled && _Colors.ShowFill) {
            aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
        }
        else if (IsDisabled && _Colors.ShowDisabledFill) {
            aGraphics.FillRectangle(_Brushes.DisabledFill, _FillRectangle);
        }
    }

    /// <summary>
    /// Uses the same priority chain as PaintFill. The hot state draws partial lines through
    /// PaintHotBorderLines instead of a whole rectangle, so the cells of a hot row join into one
    /// outline.
    /// </summary>
    public void PaintBorder(Graphics aGraphics)
    {
        if (IsDisabledSelected && _Colors.ShowDisabledSelectedBorder) {
            aGraphics.DrawRectangle(_Pens.DisabledSelectedBorder, _BorderRectangle);
        }
        else if (IsSelected && _Colors.ShowSelectedBorder) {
            aGraphics.DrawRectangle(_Pens.SelectedBorder, _BorderRectangle);
        }
        else if (IsHot && _Colors.ShowHotBorder) {
            PaintHotBorderLines(aGraphics);
        }
        else if (IsEnabled && _Colors.ShowBorder) {
            aGraphics.DrawRectangle(_Pens.Border, _BorderRectangle);
        }
        else if (IsDisabled && _Colors.ShowDisabledBorder) {
            aGraphics.DrawRectangle(_Pens.DisabledBorder, _BorderRectangle);
        }
    }

    /// <summary>
    /// Draws the part of the row outline this cell owns. If the cell is in both the first and the
    /// last visible column, it draws the full rectangle. The first column alone gets top, left and
    /// bottom, and the last visible column alone gets top, right and bottom. Any middle column gets
    /// only top and bottom, so the vertical edges between cells stay unpainted.
    /// </summary>
    public void PaintHotBorderLines(Graphics aGraphics)
    {
        if (_PaintHotLeftBorder && _PaintHotRightBorder) {
            aGraphics.DrawRectangle(_Pens.HotBorder, _BorderRectangle);
        }
        else if (_PaintHotLeftBorder) {
            aGraphics.DrawLine(
                _Pens.HotBorder,
                _TopLeftFocusPoint,
                TopRightFocusPoint);
            aGraphics.DrawLine(
                _Pens.HotBorder,
                _TopLeftFocusPoint,
                _BottomLeftFocusPoint);
            aGraphics.DrawLine(
                _Pens.HotBorder,
                _BottomLeftFocusPoint,
                _BottomRightFocusPoint);
        }
        else if (_PaintHotRightBorder) {
            aGraphics.DrawLine(
                _Pens.HotBorder,
                _TopLeftFocusPoint,
                _TopRightFocusPoint);
            aGraphics.DrawLine(
                _Pens.HotBorder,
                _TopRightFocusPoint,
                _BottomRightFocusPoint);
            aGraphics.DrawLine(
                _Pens.HotBorder,
                _BottomLeftFocusPoint,
                _BottomRightFocusPoint);
        }
        else {
            aGraphics.DrawLine(
                _Pens.HotBorder,
                _TopLeftFocusPoint,
                _TopRightFocusPoint);
            aGraphics.DrawLine(
                _Pens.HotBorder,
                _BottomLeftFocusPoint,
                _BottomRightFocusPoint);
        }
    }

    /// <summary>
    /// Draws the image into _ImageRectangle, which Prepare sized to the image itself, so it appears
    /// at its own size. The method assumes Image is not null; Paint checks this before calling it.
    /// </summary>
    public void PaintImage(Graphics aGraphics)
    {
        Image theImage = _MatrixCell.Image;
        aGraphics.DrawImage(theImage, _ImageRectangle);
    }

    /// <summary>
    /// Draws the focus outline with the given pen, using the same edge rules as PaintHotBorderLines
    /// and keyed by the focus line flags, which Prepare sets equal to the hot border flags. Nothing
    /// is drawn unless the row is focused and ShowFocus is on.
    /// </summary>
    public void PaintFocus(Graphics aGraphics, Pen aPen)
    {
        if (IsFocused && _Colors.ShowFocus) {
           if (_PaintLeftFocusLine && _PaintRightFocusLine) {
                aGraphics.DrawRectangle(
                    aPen,
                    _FocusRectangle);
            }
            else if (_PaintLeftFocusLine) {
                aGraphics.DrawLine(
                    aPen,
                    _TopLeftFocusPoint,
                    TopRightFocusPoint);
                aGraphics.DrawLine(
                    aPen,
                    _TopLeftFocusPoint,
                    _BottomLeftFocusPoint);
                aGraphics.DrawLine(
                    aPen,
                    _BottomLeftFocusPoint,
                    _BottomRightFocusPoint);
            }
            else if (_PaintRightFocusLine) {
                aGraphics.DrawLine(
                    aPen,
                    _TopLeftFocusPoint,
                    _TopRightFocusPoint);
                aGraphics.DrawLine(
                    aPen,
                    _TopRightFocusPoint,
                    _BottomRightFocusPoint);
                aGraphics.DrawLine(
                    aPen,
                    _BottomLeftFocusPoint,
                    _BottomRightFocusPoint);
            }
            else {
                aGraphics.DrawLine(
                    aPen,
                    _TopLeftFocusPoint,
                    _TopRightFocusPoint);
                aGraphics.DrawLine(
                    aPen,
                    _BottomLeftFocusPoint,
                    _BottomRightFocusPoint);
            }
        }
    }

    /// <summary>
    /// Returns the text brush for the current state by the same priority as PaintFill. It returns
    /// null when no state's Show flag allows text, and PaintText then draws nothing.
    /// </summary>
    public Brush SelectTextBrush()
    {
        if (IsDisabledSelected && _Colors.ShowDisabledSelectedText) {
            return _Brushes.DisabledSelectedText;
        }
        else if (IsSelected && _Colors.ShowSelectedText) {
            return _Brushes.SelectedText;
        }
        else if (IsHot && _Colors.ShowHotText) {
            return _Brushes.HotText;
        }
        else if (IsEnabled && _Colors.ShowText) {
            return _Brushes.Text;
        }
        else if (IsDisabled && _Colors.ShowDisabledText) {
            return _Brushes.DisabledText;
        }
        else {
            return null;
        }
    }

    /// <summary>
    /// The transform change is bracketed by Save and by a Restore in finally. The focus lines
    /// painted afterwards therefore use the caller's transform, even if DrawString throws.
    /// </summary>
    public void PaintText(Graphics aGraphics)
    {
        Brush theTextBrush = SelectTextBrush();
        if (theTextBrush != null) {
            GraphicsState theGraphicsState = aGraphics.Save();
            try {
                // Moves the origin by minus TranslateTransform, so text drawn at TextLocation
                // lands at TextLocation minus that offset. For example, offset (5, 0) and location
                // (2, 3) draw at (-3, 3) in the cell's coordinates.
                aGraphics.TranslateTransform(-_TranslateTransform.X, -_TranslateTransform.Y);
                aGraphics.DrawString(
                    _Text,
                    _Font,
                    theTextBrush,
                    _TextLocation.X,
                    _TextLocation.Y);
            }
            finally {
                aGraphics.Restore(theGraphicsState);
            }
        }
    }

    /// <summary>
    /// Must run before Paint. It casts the control to MatrixCell, which throws InvalidCastException
    /// for any other control, and snapshots colours, text, font and geometry. It also derives the
    /// image rectangle and the outline flags and points. The state properties are not snapshotted;
    /// they are read live from the cell and its row during Paint.
    /// </summary>
    public override void Prepare(Graphics aGraphics, Control aControl)
    {
        _MatrixCell = (MatrixCell)aControl;
        _Colors = _MatrixCell.Colors;
        _Text = _MatrixCell.Text;
        _Font = _MatrixCell.Font;
        _Brushes = new MatrixCellBrushes(_Colors);
        _Pens = new MatrixCellPens(_Colors);

        _FillRectangle = _MatrixCell.Bounds.AsZeroBasisRectangle;
        _BorderRectangle = _MatrixCell.Bounds.AsZeroBasisDrawRectangle;
        _TextLocation = _MatrixCell.TextLocation;
        _TranslateTransform = _MatrixCell.TranslateTransform;
        if (_MatrixCell.Image != null) {
            // The image keeps its own size, centred in the cell.
            Size lSize = _MatrixCell.Image.Size;
            // Centring example: a 100×20 cell with a 16×16 image gives (42, 2). An image larger
            // than the cell gets negative offsets, e.g. (10 - 16) / 2 = -3, so it overhangs both
            // sides equally.
            _ImageRectangle = new Rectangle(
                (_FillRectangle.Width - lSize.Width) / 2,
                (_FillRectangle.Height - lSize.Height) / 2,
                lSize.Width,
                lSize.Height);
        }

        // The cells of a row share one outline: only the first column draws its left side and
        // only the last visible column its right side.
        _PaintHotLeftBorder = _MatrixCell.Column.IsFirst;
        _PaintHotRightBorder = _MatrixCell.Column.IsLastVisible;
        // The focus outline reuses the hot border's edge rules and rectangle, so both outlines
        // trace the same lines.
        _PaintLeftFocusLine = _PaintHotLeftBorder;
        _PaintRightFocusLine = _PaintHotRightBorder;
        _FocusRectangle = _BorderRectangle;
        // Right and Bottom equal Left + Width and Top + Height, the same edges DrawRectangle
        // strokes. The separate lines therefore meet exactly where the full-rectangle case would
        // draw.
        _TopLeftFocusPoint = new Point(_BorderRectangle.Left, _BorderRectangle.Top);
        _TopRightFocusPoint = new Point(_BorderRectangle.Right, _BorderRectangle.Top);
        _BottomLeftFocusPoint = new Point(_BorderRectangle.Left, _BorderRectangle.Bottom);
        _BottomRightFocusPoint = new Point(_BorderRectangle.Right, _BorderRectangle.Bottom);
    }

    /// <summary>
    /// The call order sets the stacking: the fill goes first, then the border, image and text on
    /// top of it, and the focus outline last over everything.
    /// </summary>
    public override void Paint(Graphics aGraphics, Control aControl)
    {
        PaintFill(aGraphics);
        PaintBorder(aGraphics);
        if (_MatrixCell.Image != null) {
            PaintImage(aGraphics);
        }
        PaintText(aGraphics);
        // The focus outline is drawn twice on the same lines: first solid black, then with the
        // dotted Focus pen, whose gaps let the black show through.
        PaintFocus(aGraphics, Pens.Black);
        PaintFocus(aGraphics, _Pens.Focus);
    }

    /// <summary>
    /// Drops only the object references. Rectangles, points and flags keep their last values until
    /// the next Prepare, and the state properties throw until then.
    /// </summary>
    public override void Cleanup(Graphics aGraphics, Control aControl)
    {
        _MatrixCell = null;
        _Colors = null;
        _Font = null;
        _Text = null;
        _Brushes = null;
        _Pens = null;
    }

    #region Properties

    public bool IsEnabled
    {
        get {return _MatrixCell.ParentEnabled;}
    }

    public bool IsDisabled
    {
        get {return !_MatrixCell.ParentEnabled;}
    }

    /// <summary>
    /// True only when the parent is disabled and the row is selected. IsSelected is also true in
    /// that case, which is why each priority chain tests this case first.
    /// </summary>
    public bool IsDisabledSelected
    {
        get {return !_MatrixCell.ParentEnabled && _MatrixCell.Row.Selected;}
    }

    /// <summary>
    /// Hot only counts when the row has ShowHotRow set. A row that is hot but not showing it paints
    /// as enabled or disabled.
    /// </summary>
    public bool IsHot
    {
        get {return _MatrixCell.Row.ShowHotRow && _MatrixCell.Row.IsHot;}
    }

    public bool IsSelected
    {
        get {return _MatrixCell.Row.Selected;}
    }

    public bool IsFocused
    {
        get {return _MatrixCell.Row.Focused;}
    }

    public MatrixCell MatrixCell
    {
        get {return _MatrixCell;}
    }

    public MatrixCellColors Colors
    {
        get {return _Colors;}
    }

    public Font Font
    {
        get {return _Font;}
    }

    public string Text
    {
        get {return _Text;}
    }

    public MatrixCellBrushes PainterBrushes
    {
        get {return _Brushes;}
    }

    public MatrixCellPens PainterPens
    {
        get {return _Pens;}
    }

    public Rectangle FillRectangle
    {
        get {return _FillRectangle;}
    }

    public Rectangle BorderRectangle
    {
        get {return _BorderRectangle;}
    }

    public bool PaintHotLeftBorder
    {
        get {return _PaintHotLeftBorder;}
    }

    public bool PaintHotRightBorder
    {
        get {return _PaintHotRightBorder;}
    }

    public Rectangle ImageRectangle
    {
        get {return _ImageRectangle;}
    }

    public Point TextLocation
    {
        get {return _TextLocation;}
    }

    public Rectangle FocusRectangle
    {
        get {return _FocusRectangle;}
    }

    public Point TopLeftFocusPoint
    {
        get {return _TopLeftFocusPoint;}
    }

    public Point TopRightFocusPoint
    {
        get {return _TopRightFocusPoint;}
    }

    public Point BottomLeftFocusPoint
    {
        get {return _BottomLeftFocusPoint;}
    }

    public Point BottomRightFocusPoint
    {
        get {return _BottomRightFocusPoint;}
    }

    public bool PaintLeftFocusLine
    {
        get {return _PaintLeftFocusLine;}
    }

    public bool PaintRightFocusLine
    {
        get {return _PaintRightFocusLine;}
    }

    #endregion
}
}
