/*
 * Draws the horizontal separator lines between the groups of a color picker. Prepare must run
 * before Paint: it casts the control, builds one pen from the picker's DisabledBorder color, and
 * computes the end points of four lines from the bounds of the no-color button and the grey and
 * custom rows. Paint then always draws three lines, and draws the fourth only while the custom row
 * is visible. Cleanup drops the picker and pen references and leaves the computed points in place.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono {
  public class ColorPickerPainter : Painter {
    #region Fields

    private ColorPicker _ColorPicker;
    private Color _SeparatorLineColor;
    private Pen _Pen;
    private Point _NoColorSeparatorPoint1;
    private Point _NoColorSeparatorPoint2;

    private Point _StandardColorsSeparatorPoint1;
    private Point _StandardColorsSeparatorPoint2;

    private Point _GreyColorsSeparatorPoint1;
    private Point _GreyColorsSeparatorPoint2;

    private Point _CustomColorsSeparatorPoint1;
    private Point _CustomColorsSeparatorPoint2;
    #endregion

    #region Methods
    protected void PaintLines(Graphics aGraphics) {
      aGraphics.DrawLine(_Pen, _NoColorSeparatorPoint1, _NoColorSeparatorPoint2); 
      aGraphics.DrawLine(_Pen, _StandardColorsSeparatorPoint1, _StandardColorsSeparatorPoint2);     
      aGraphics.DrawLine(_Pen, _GreyColorsSeparatorPoint1, _GreyColorsSeparatorPoint2); 
      // The custom-row points are computed in Prepare whether or not the row is visible; this
      // check alone decides whether that line appears.
      if (_ColorPicker.CustomRowControl.Visible) {
        aGraphics.DrawLine(_Pen, _CustomColorsSeparatorPoint1, _CustomColorsSeparatorPoint2);  
      }
    }

    /// <summary>
    /// Each line runs across the row width through the middle of the gap below its group; the
    /// standard-colors line is the one above the grey row.
    /// </summary>
    public override void Prepare(Graphics aGraphics, Control aControl) {
      _ColorPicker = (ColorPicker)aControl;
      _SeparatorLineColor = _ColorPicker.Colors.DisabledBorder;
      _Pen = new Pen(_SeparatorLineColor);

      // All four lines take their horizontal extent from the grey row, so they line up with it
      // whatever the widths of the other rows.
      int lLeft = _ColorPicker.GreyRowControl.Bounds.Left;
      // Rectangle.Right is one past the last pixel column, so subtracting one ends the line on the
      // row's last column.
      int lRight = _ColorPicker.GreyRowControl.Bounds.Right - 1;
      // Integer division: a SeparatorHeight of 6 gives an offset of 3, and 5 gives 2, so the line
      // sits at or just above the gap's middle.
      int lOffset = ColorPicker.SeparatorHeight / 2;
      int lY = _ColorPicker.NoColorButton.Bounds.Bottom + lOffset;
      _NoColorSeparatorPoint1 = new Point(lLeft, lY);
      _NoColorSeparatorPoint2 = new Point(lRight, lY);
      // Steps back one separator height from the grey row's top to the gap above it, then down by
      // the offset. With Top 100 and height 6 the line lands at y 97.
      lY = _ColorPicker.GreyRowControl.Bounds.Top - ColorPicker.SeparatorHeight + lOffset;
      _StandardColorsSeparatorPoint1 = new Point(lLeft, lY);
      _StandardColorsSeparatorPoint2 = new Point(lRight, lY);
      lY = _ColorPicker.GreyRowControl.Bounds.Bottom + lOffset;
      _GreyColorsSeparatorPoint1 = new Point(lLeft, lY);
      _GreyColorsSeparatorPoint2 = new Point(lRight, lY);
      lY = _ColorPicker.CustomRowControl.Bounds.Bottom + lOffset;
      _CustomColorsSeparatorPoint1 = new Point(lLeft, lY);
      _CustomColorsSeparatorPoint2 = new Point(lRight, lY);
    }

    public override void Paint(Graphics aGraphics, Control aControl) {
      this.PaintLines(aGraphics);
    }

    public override void Cleanup(Graphics aGraphics, Control aControl) {
      _ColorPicker = null;
      _Pen = null;
    }
    #endregion

    #region Properties
    public ColorPicker ColorPicker { get { return _ColorPicker; } }
    public Color SeparatorLineColor { get { return _SeparatorLineColor; } }
    public Pen PainterPen { get { return _Pen; } }
    #endregion
  } //  End of class ColorPickerPainter
} //  End of namespace quavono
