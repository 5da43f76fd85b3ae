/*
 * Paints a color swatch button: a background and border picked by state from tool-button colors,
 * then an inset rectangle filled with the swatch's color and outlined with the disabled-border
 * pen. Prepare casts the control, wraps its colors in brush and pen objects, builds a solid brush
 * of the swatch color and computes the rectangles. Paint draws fill, then border, then swatch, so
 * the swatch always sits on top. Only the selected and hot states get a background or border;
 * other states show just the swatch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace quavono {
  public class ColorSwatchPainter : Painter {
    #region Fields

    private ColorSwatch _ColorSwatch;
    private ToolButtonColors _Colors;
    private ToolButtonBrushes _Brushes;
    private ToolButtonPens _Pens;
    private Rectangle _FillRectangle;
    private Rectangle _BorderRectangle;
    private Rectangle _SwatchRectangle;

    private Brush _SwatchColorBrush;
    #endregion

    #region Methods
    protected void PaintFill(Graphics aGraphics) {
      // Selected takes precedence over hot. A selected swatch with ShowSelectedFill off gets no
      // background at all, even while hot, because the hot branch is never reached.
      if (this.IsSelected) {
        if (_Colors.ShowSelectedFill) {
          // A translucent selected color is laid over the normal fill, so it blends with that fill
          // rather than with whatever lies behind the control.
          if (_Colors.ShowFill && this.IsTranslucent(_Colors.SelectedFill)) {
            aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
          }
          aGraphics.FillRectangle(_Brushes.SelectedFill, _FillRectangle);
        }
      } else if (this.IsHot && _Colors.ShowHotFill) {
        if (_Colors.ShowFill && this.IsTranslucent(_Colors.HotFill)) {
          aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
        }
        aGraphics.FillRectangle(_Brushes.HotFill, _FillRectangle);
      }
    }

    protected void PaintBorder(Graphics aGraphics) {
      if (this.IsSelected) {
        if (_Colors.ShowSelectedBorder) {
          aGraphics.DrawRectangle(_Pens.SelectedBorder, _BorderRectangle);
        }
      } else if (this.IsHot && _Colors.ShowHotBorder) {
        aGraphics.DrawRectangle(_Pens.HotBorder, _BorderRectangle);
      }
    }

    protected void PaintSwatch(Graphics aGraphics) {
      aGraphics.FillRectangle(_SwatchColorBrush, _SwatchRectangle);
      aGraphics.DrawRectangle(_Pens.DisabledBorder, _SwatchRectangle);
    }

    public override void Prepare(Graphics aGraphics, Control aControl) {
      _ColorSwatch = (ColorSwatch)aControl;
      _Colors = _ColorSwatch.Colors;
      _Brushes = new ToolButtonBrushes(_Colors);
      _Pens = new ToolButtonPens(_Colors);

      _FillRectangle = _ColorSwatch.Bounds.AsZeroBasisRectangle;
      _BorderRectangle = _ColorSwatch.Bounds.AsZeroBasisDrawRectangle;

      // For a fill rectangle (0,0,22,22), Inflate(-3,-3) gives (3,3,16,16) and the two decrements
      // give (3,3,15,15). The fill then covers x 3 to 17, and DrawRectangle's outline reaches x
      // 18, still inside the border.
      _SwatchRectangle = _FillRectangle;
      _SwatchRectangle.Inflate(-3, -3);
      _SwatchRectangle.Height -= 1;
      _SwatchRectangle.Width -= 1;

      _SwatchColorBrush = new SolidBrush(_ColorSwatch.Color);
    }

    public override void Paint(Graphics aGraphics, Control aControl) {
      this.PaintFill(aGraphics);
      this.PaintBorder(aGraphics);
      this.PaintSwatch(aGraphics);
    }

    public override void Cleanup(Graphics aGraphics, Control aControl) {
      _ColorSwatch = null;
      _Colors = null;
      _Brushes = null;
      _Pens = null;

      _SwatchColorBrush = null;
    }
    #endregion

    #region Properties
    public bool IsEnabled { get { return _ColorSwatch.ParentEnabled; } }
    public bool IsDisabled { get { return !_ColorSwatch.ParentEnabled; } }
    public bool IsHot { get { return _ColorSwatch.IsHot; } }
    /// <summary>
    /// True only while hot, with the left button held and the last mouse-move point inside the
    /// scrolled bounds. Dragging off the swatch clears it.
    /// </summary>
    public bool IsDown { get { return (_ColorSwatch.IsHot && _ColorSwatch.Mouse.LeftButtonDown && _ColorSwatch.CalculatedBounds.Scrolled.Contains(_ColorSwatch.MouseMovePoint)); } }
    public bool IsSelected { get { return _ColorSwatch.Selected; } }
    public ColorSwatch ColorSwatch { get { return _ColorSwatch; } }
    public ToolButtonColors Colors { get { return _Colors; } }
    public ToolButtonBrushes PainterBrushes { get { return _Brushes; } }
    public ToolButtonPens PainterPens { get { return _Pens; } }
    public Rectangle FillRectangle { get { return _FillRectangle; } }
    public Rectangle BorderRectangle { get { return _BorderRectangle; } }
    #endregion
  } //  End of class ColorSwatchPainter
} //  End of namespace quavono
