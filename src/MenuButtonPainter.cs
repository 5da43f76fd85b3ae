/*
 * Paints a menu button through the Painter cycle. Prepare snapshots colours, geometry, the popup
 * width and the menu's text into fields; Paint draws the fill, border and text; and Cleanup drops
 * the object references. Each step picks its colours by state priority: displayed first, then hot
 * (including locked hot), then enabled, then disabled. In the displayed state the bottom border is
 * drawn only beyond the popup's width.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace quavono
{
public class MenuButtonPainter : Painter
{
    #region Elements

    private MenuButton _MenuButton;
    private MenuButtonColors _Colors;
    private MenuButtonBrushes _Brushes;
    private MenuButtonPens _Pens;

    private Rectangle _FillRectangle;
    private Rectangle _BorderRectangle;
    private Point _TextLocation;
    private Point _TranslateTransform;

    /// <summary>
    /// The displayed-state bottom border runs only from the right edge back to x = PopupWidth - 1.
    /// </summary>
    private int _PopupWidth;

    private Point _TopLeft;
    private Point _TopRight;
    private Point _BottomLeft;
    private Point _BottomRight;

    private StringFormat _StringFormat;
    private Font _Font;
    private string _Text;

    #endregion

    #region Functions

    /// <summary>
    /// Must run before Paint. It casts the control to MenuButton, which throws InvalidCastException
    /// for any other control. The displayed, hot and enabled state is not captured here; the
    /// properties read it live during Paint.
    /// </summary>
    public override void Prepare(Graphics aGraphics, Control aControl)
    {
        _MenuButton = (MenuButton)aControl;
        _Colors = _MenuButton.Colors;
        _Brushes = new MenuButtonBrushes(_Colors);
        _Pens = new MenuButtonPens(_Colors);

        _FillRectangle = _MenuButton.Bounds.AsZeroBasisRectangle;
        _BorderRectangle = _MenuButton.Bounds.AsZeroBasisDrawRectangle;
        _TextLocation = _MenuButton.TextLocation;
        _TranslateTransform = _MenuButton.TranslateTransform;
        _PopupWidth = _MenuButton.PopupWidth;

        // Corners at Right and Bottom match the edges DrawRectangle strokes, so the separate
        // displayed-state lines line up with the full rectangle drawn in other states.
        _TopLeft = new Point(_BorderRectangle.Left, _BorderRectangle.Top);
        _TopRight = new Point(_BorderRectangle.Right, _BorderRectangle.Top);
        _BottomLeft = new Point(_BorderRectangle.Left, _BorderRectangle.Bottom);
        _BottomRight = new Point(_BorderRectangle.Right, _BorderRectangle.Bottom);

        // The text keeps its ampersand, which the format draws as the accelerator's underline.
        _Text = _MenuButton.Menu.Text;
        _Font = _MenuButton.Font;
        // A fresh StringFormat is built on each Prepare. With HotkeyPrefix.Show, a doubled
        // ampersand draws as a single one.
        _StringFormat = new StringFormat();
        _StringFormat.HotkeyPrefix = HotkeyPrefix.Show;
    }

    public override void Paint(Graphics aGraphics, Control aControl)
    {
        PaintFill(aGraphics);
        PaintBorder(aGraphics);
        PaintText(aGraphics);
    }

    /// <summary>
    /// Drops only the object references. Geometry and PopupWidth keep their last values, and the
    /// state properties throw until the next Prepare.
    /// </summary>
    public override void Cleanup(Graphics aGraphics, Control aControl)
    {
        _MenuButton = null;
        _Colors = null;
        _Brushes = null;
        _Pens = null;
        _StringFormat = null;
        _Font = null;
        _Text = null;
    }

    /// <summary>
    /// Fill priority is displayed, then hot or locked hot, then enabled, then disabled, and a state
    /// whose Show flag is off falls through. The normal fill goes under a translucent displayed or
    /// hot colour even when ShowFill is off.
    /// </summary>
    private void PaintFill(Graphics aGraphics)
    {
        if (IsDisplayed && _Colors.ShowDisplayedFill) {
            if (IsTranslucent(_Colors.DisplayedFill)) {
                aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
            }
            aGraphics.FillRectangle(_Brushes.DisplayedFill, _FillRectangle);
        }
        else if ((IsHot || IsLockedHot) && _Colors.ShowHotFill) {
            if (IsTranslucent(_Colors.HotFill)) {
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
    /// Unlike fill and text, the displayed state here is exclusive. A displayed button never falls
    /// back to the hot or normal border, so with ShowDisplayedBorder off it has no border.
    /// </summary>
    private void PaintBorder(Graphics aGraphics)
    {
        if (IsDisplayed) {
            if (_Colors.ShowDisplayedBorder) {
                Pen thePen = _Pens.DisplayedBorder;
                // Left, top and right edges; the bottom edge is handled below.
                aGraphics.DrawLine(thePen, _BottomLeft, _TopLeft);
                aGraphics.DrawLine(thePen, _TopLeft, _TopRight);
                aGraphics.DrawLine(thePen, _TopRight, _BottomRight);
                // Only the part of the bottom edge past the popup's width is drawn. Example: with
                // the border rectangle at x 0, width 80 and PopupWidth 60, the line runs from (80,
                // bottom) to (59, bottom). With PopupWidth 80 or more, no bottom line is drawn.
                if (_BorderRectangle.Width > _PopupWidth) {
                    aGraphics.DrawLine(
                        thePen,
                        _BottomRight,
                        new Point(_PopupWidth - 1, _BorderRectangle.Bottom));
                }
            }
        }
        else {
            if ((IsHot || IsLockedHot) && _Colors.ShowHotBorder) {
                aGraphics.DrawRectangle(_Pens.HotBorder, _BorderRectangle);
            }
            else if (IsEnabled && _Colors.ShowBorder) {
                aGraphics.DrawRectangle(_Pens.Border, _BorderRectangle);
            }
            else if (IsDisabled && _Colors.ShowDisabledBorder) {
                aGraphics.DrawRectangle(_Pens.DisabledBorder, _BorderRectangle);
            }
        }
    }

    /// <summary>
    /// The brush is chosen by the fill priority, and no text is drawn when no state's Show flag
    /// matches. The transform is restored in finally, so it is reset even if DrawString throws.
    /// </summary>
    private void PaintText(Graphics aGraphics)
    {
        Brush theTextBrush = null;
        if (IsDisplayed && _Colors.ShowDisplayedText) {
            theTextBrush = _Brushes.DisplayedText;
        }
        else if ((IsHot || IsLockedHot) && _Colors.ShowHotText) {
            theTextBrush = _Brushes.HotText;
        }
        else if (IsEnabled && _Colors.ShowText) {
            theTextBrush = _Brushes.Text;
        }
        else if (IsDisabled && _Colors.ShowDisabledText) {
            theTextBrush = _Brushes.DisabledText;
        }
        if (theTextBrush != null) {
            GraphicsState theGraphicsState = aGraphics.Save();
            try {
                // Shifts the origin by minus TranslateTransform. For example, offset (4, 1) with
                // TextLocation (6, 3) draws the text at (2, 2) in button coordinates.
                aGraphics.TranslateTransform(-_TranslateTransform.X, -_TranslateTransform.Y);
                aGraphics.DrawString(
                    _Text,
                    _Font,
                    theTextBrush,
                    _TextLocation.X,
                    _TextLocation.Y,
                    _StringFormat);
            }
            finally {
                aGraphics.Restore(theGraphicsState);
            }
        }
    }

    #endregion

    #region Properties

    public bool IsDisplayed
    {
        get {return _MenuButton.IsDisplayed;}
    }

    public bool IsHot
    {
        get {return _MenuButton.IsHot;}
    }

    /// <summary>
    /// LockedHot counts as hot in every paint step.
    /// </summary>
    public bool IsLockedHot
    {
        get {return _MenuButton.LockedHot;}
    }

    public bool IsEnabled
    {
        get {return _MenuButton.Enabled;}
    }

    public bool IsDisabled
    {
        get {return !_MenuButton.Enabled;}
    }

    public MenuButton MenuButton
    {
        get {return _MenuButton;}
    }

    public MenuButtonColors Colors
    {
        get {return _Colors;}
    }

    public MenuButtonBrushes Brushes
    {
        get {return _Brushes;}
    }

    public MenuButtonPens Pens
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

    public Point TextLocation
    {
        get {return _TextLocation;}
    }

    public Point TopLeft
    {
        get {return _TopLeft;}
    }

    public Point TopRight
    {
        get {return _TopRight;}
    }

    public Point BottomLeft
    {
        get {return _BottomLeft;}
    }

    public Point BottomRight
    {
        get {return _BottomRight;}
    }

    public StringFormat StringFormat
    {
        get {return _StringFormat;}
    }

    public Font Font
    {
        get {return _Font;}
    }

    public string Text
    {
        get {return _Text;}
    }

    #endregion
}
}
