using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace quavono {
  public partial class CheckBoxPainter : Painter {
    #region Fields

    private CheckBox _CheckBox;
    private CheckBoxColors _Colors;

    private CheckBoxBrushes _Brushes;
    private CheckBoxPens _Pens;
    private Brush _TextBrush;

    private string _Text;
    private Font _Font;

    private Rectangle _FillRectangle;
    private Rectangle _BorderRectangle;
    private Rectangle _CheckBoxRectangle;

    private Point _TextLocation;
    private Size _TextSize;

    private Point _TranslateTransform;

    private Rectangle _FocusRectangle;
    #endregion

    #region Methods
    protected void PaintFill(Graphics aGraphics) {
      // State precedence is mixed, then down, then hot, then enabled, then disabled; the first
      // state whose Show flag is set wins, and if none is set nothing is painted.
      if (this.IsMixed && _Colors.ShowMixedFill) {
        //  WIN/WM CAPI system paints underneath colors even if they are blank/transparent
        //    We will too, so that custom colors combined with background colors produce the same appearance
        if (_Colors.ShowFill && this.IsTranslucent(_Colors.MixedFill)) {
          aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
        }
        aGraphics.FillRectangle(_Brushes.MixedFill, _FillRectangle);
      } else if (this.IsDown && _Colors.ShowDownFill) {
        //  WIN/WM CAPI system paints underneath colors even if they are blank/transparent
        //    We will too, so that custom colors combined with background colors produce the same appearance
        if (_Colors.ShowFill && this.IsTranslucent(_Colors.DownFill)) {
          aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
        }
        aGraphics.FillRectangle(_Brushes.DownFill, _FillRectangle);
      } else if (this.IsHot && _Colors.ShowHotFill) {
        //  WIN/WM CAPI system paints underneath colors even if they are blank/transparent
        //    We will too, so that custom colors combined with background colors produce the same appearance
        if (_Colors.ShowFill && this.IsTranslucent(_Colors.HotFill)) {
          aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
        }
        aGraphics.FillRectangle(_Brushes.HotFill, _FillRectangle);
      } else if (this.IsEnabled && _Colors.ShowFill) {
        aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
      } else if (this.IsDisabled && _Colors.ShowDisabledFill) {
        aGraphics.FillRectangle(_Brushes.DisabledFill, _FillRectangle);
      }
    }

    /// <summary>
    /// Same precedence as PaintFill: mixed, down, hot, normal, disabled. Only one border is drawn
    /// per paint.
    /// </summary>
    protected void PaintBorder(Graphics aGraphics) {
      if (this.IsMixed && _Colors.ShowMixedBorder) {
        aGraphics.DrawRectangle(_Pens.MixedBorder, _BorderRectangle);
      } else if (this.IsDown && _Colors.ShowDownBorder) {
        aGraphics.DrawRectangle(_Pens.DownBorder, _BorderRectangle);
      } else if (this.IsHot && _Colors.ShowHotBorder) {
        aGraphics.DrawRectangle(_Pens.HotBorder, _BorderRectangle);
      } else if (this.IsEnabled && _Colors.ShowBorder) {
        aGraphics.DrawRectangle(_Pens.Border, _BorderRectangle);
      } else if (this.IsDisabled && _Colors.ShowDisabledBorder) {
        aGraphics.DrawRectangle(_Pens.DisabledBorder, _BorderRectangle);
      }
    }

    /// <summary>
    /// Mirrors PaintFill for the inner box: the normal box fill is laid under a translucent mixed,
    /// down or hot box fill so custom colors blend the same way the system's do.
    /// </summary>
    protected void PaintCheckBoxFill(Graphics aGraphics) {
      if (this.IsMixed && _Colors.ShowMixedCheckBoxFill) {
        //  WIN/WM CAPI system paints underneath colors even if they are blank/transparent
        //    We will too, so that custom colors combined with background colors produce the same appearance
        if (_Colors.ShowCheckBoxFill && this.IsTranslucent(_Colors.MixedCheckBoxFill)) {
          aGraphics.FillRectangle(_Brushes.CheckBoxFill, _CheckBoxRectangle);
        }
        aGraphics.FillRectangle(_Brushes.MixedCheckBoxFill, _CheckBoxRectangle);
      } else if (this.IsDown && _Colors.ShowDownCheckBoxFill) {
        //  WIN/WM CAPI system paints underneath colors even if they are blank/transparent
        //    We will too, so that custom colors combined with background colors produce the same appearance
        if (_Colors.ShowCheckBoxFill && this.IsTranslucent(_Colors.DownCheckBoxFill)) {
          aGraphics.FillRectangle(_Brushes.CheckBoxFill, _CheckBoxRectangle);
        }
        aGraphics.FillRectangle(_Brushes.DownCheckBoxFill, _CheckBoxRectangle);
      } else if (this.IsHot && _Colors.ShowHotCheckBoxFill) {
        //  WIN/WM CAPI system paints underneath colors even if they are blank/transparent
        //    We will too, so that custom colors combined with background colors produce the same appearance
        if (_Colors.ShowCheckBoxFill && this.IsTranslucent(_Colors.HotCheckBoxFill)) {
          aGraphics.FillRectangle(_Brushes.CheckBoxFill, _CheckBoxRectangle);
        }
        aGraphics.FillRectangle(_Brushes.HotCheckBoxFill, _CheckBoxRectangle);
      } else if (this.IsEnabled && _Colors.ShowCheckBoxFill) {
        aGraphics.FillRectangle(_Brushes.CheckBoxFill, _CheckBoxRectangle);
      } else if (this.IsDisabled && _Colors.ShowDisabledCheckBoxFill) {
        aGraphics.FillRectangle(_Brushes.DisabledCheckBoxFill, _CheckBoxRectangle);
      }
    }

    protected void PaintCheckBox(Graphics aGraphics) {
      if (this.IsMixed && _Colors.ShowMixedCheckBox) {
        aGraphics.DrawRectangle(_Pens.MixedCheckBox, _CheckBoxRectangle);
      } else if (this.IsDown && _Colors.ShowDownCheckBox) {
        aGraphics.DrawRectangle(_Pens.DownCheckBox, _CheckBoxRectangle);
      } else if (this.IsHot && _Colors.ShowHotCheckBox) {
        aGraphics.DrawRectangle(_Pens.HotCheckBox, _CheckBoxRectangle);
      } else if (this.IsEnabled && _Colors.ShowCheckBox) {
        aGraphics.DrawRectangle(_Pens.CheckBox, _CheckBoxRectangle);
      } else if (this.IsDisabled && _Colors.ShowDisabledCheckBox) {
        aGraphics.DrawRectangle(_Pens.DisabledCheckBox, _CheckBoxRectangle);
      }
    }

    /// <summary>
    /// Focus is never drawn for a mixed or disabled box: the branches only cover down, hot and
    /// enabled.
    /// </summary>
    protected void PaintFocus(Graphics aGraphics) {
      if (this.IsFocused) {
        if (this.IsDown && _Colors.ShowDownFocus) {
          aGraphics.DrawRectangle(_Pens.DownFocus, _FocusRectangle);
        } else if (this.IsHot && _Colors.ShowHotFocus) {
          aGraphics.DrawRectangle(_Pens.HotFocus, _FocusRectangle);
        } else if (this.IsEnabled && _Colors.ShowFocus) {
          aGraphics.DrawRectangle(_Pens.Focus, _FocusRectangle);
        }
      }
    }

    public void PaintText(Graphics aGraphics) {
      if (_TextBrush != null) {
        // The transform is saved and restored in finally, so the offset applied for the text never
        // leaks into PaintFocus or into callers sharing this Graphics.
        GraphicsState g = aGraphics.Save();
        try {
          // Shifts by the negated stored offset so the text lands at _TextLocation in the same
          // coordinates the rectangles use.
          aGraphics.TranslateTransform(-_TranslateTransform.X, -_TranslateTransform.Y);
          aGraphics.DrawString(_Text, _Font, _TextBrush, _TextLocation.X, _TextLocation.Y);
        }
        finally {
          aGraphics.Restore(g);
        }
      }
    }

    /// <summary>
    /// Returns null when no matching Show flag is set; PaintText then skips drawing. Checked text
    /// has a mixed variant and unchecked text does not, so a mixed unchecked box uses the
    /// down/hot/normal/disabled text brushes.
    /// </summary>
    protected Brush SelectTextBrush() {
      Brush brush = null;
      if (_CheckBox.Checked) {
        if (this.IsMixed && _Colors.ShowMixedCheckedText) {
          brush = _Brushes.MixedCheckedText;
        } else if (this.IsDown && _Colors.ShowDownCheckedText) {
          brush = _Brushes.DownCheckedText;
        } else if (this.IsHot && _Colors.ShowHotCheckedText) {
          brush = _Brushes.HotCheckedText;
        } else if (this.IsEnabled && _Colors.ShowCheckedText) {
          brush = _Brushes.CheckedText;
        } else if (this.IsDisabled && _Colors.ShowDisabledCheckedText) {
          brush = _Brushes.DisabledCheckedText;
        }
      } else {
        if (this.IsDown && _Colors.ShowDownText) {
          brush = _Brushes.DownText;
        } else if (this.IsHot && _Colors.ShowHotText) {
          brush = _Brushes.HotText;
        } else if (this.IsEnabled && _Colors.ShowText) {
          brush = _Brushes.Text;
        } else if (this.IsDisabled && _Colors.ShowDisabledText) {
          brush = _Brushes.DisabledText;
        }
      }
      return brush;
    }

    /// <summary>
    /// A tick three pixels thick, centred in the box: a 12 by 12 box gets the strokes (3,5)-(5,7)
    /// and (5,7)-(9,3) on its top row. Same precedence as the box: mixed, down, hot, normal,
    /// disabled.
    /// </summary>
    protected void PaintCheckmark(Graphics aGraphics) {
      Pen pen = null;
      if (this.IsMixed && _Colors.ShowMixedCheckmark) {
        pen = _Pens.MixedCheckmark;
      } else if (this.IsDown && _Colors.ShowDownCheckmark) {
        pen = _Pens.DownCheckmark;
      } else if (this.IsHot && _Colors.ShowHotCheckmark) {
        pen = _Pens.HotCheckmark;
      } else if (this.IsEnabled && _Colors.ShowCheckmark) {
        pen = _Pens.Checkmark;
      } else if (this.IsDisabled && _Colors.ShowDisabledCheckmark) {
        pen = _Pens.DisabledCheckmark;
      }
      if (pen != null) {
        int x = _CheckBoxRectangle.X + _CheckBoxRectangle.Width / 2;
        int y = _CheckBoxRectangle.Y + _CheckBoxRectangle.Height / 2;
        for (int i = 0; i < 3; i++) {
          aGraphics.DrawLines(pen, new Point[] { new Point(x - 3, y - 1 + i), new Point(x - 1, y + 1 + i), new Point(x + 3, y - 3 + i) });
        }
      }
    }

    /// <summary>
    /// The text metric is already in control coordinates (the check box calibrates it), and the
    /// focus frame sits one pixel outside the text bounds.
    /// </summary>
    public override void Prepare(Graphics aGraphics, Control aControl) {
      _CheckBox = (CheckBox)aControl;
      _Colors = _CheckBox.Colors;
      _Brushes = new CheckBoxBrushes(_Colors);
      _Pens = new CheckBoxPens(_Colors);
      _Text = _CheckBox.Text;
      _Font = _CheckBox.Font;
      _FillRectangle = _CheckBox.Bounds.AsZeroBasisRectangle;
      _BorderRectangle = _CheckBox.Bounds.AsZeroBasisDrawRectangle;
      _CheckBoxRectangle = _CheckBox.CheckBoxBounds.AsDrawRectangle;
      TextMetric textMetric = ((ITextMetric)_CheckBox).TextMetric;
      _TextLocation = textMetric.Location;
      _TranslateTransform = textMetric.TranslateTransform;
      _FocusRectangle = _CheckBox.TextBounds.AsDrawRectangle;
      _FocusRectangle.Inflate(1, 1);
      _TextBrush = this.SelectTextBrush();
    }

    /// <summary>
    /// Order is back to front: fill, border, box fill, box outline, checkmark, text, focus. Moving
    /// a step earlier lets the later layers paint over it.
    /// </summary>
    public override void Paint(Graphics aGraphics, Control aControl) {
      this.PaintFill(aGraphics);
      this.PaintBorder(aGraphics);
      this.PaintCheckBoxFill(aGraphics);
      this.PaintCheckBox(aGraphics);
      if (_CheckBox.Checked) {
        this.PaintCheckmark(aGraphics);
      }
      this.PaintText(aGraphics);
      this.PaintFocus(aGraphics);
    }

    /// <summary>
    /// Drops references taken for one paint pass; the painter must be prepared again before the
    /// next Paint.
    /// </summary>
    public override void Cleanup(Graphics aGraphics, Control aControl) {
      _CheckBox = null;
      _Colors = null;
      _Brushes = null;
      _Pens = null;
      _Font = null;
      _TextBrush = null;
    }
    #endregion

    #region Properties
    public bool IsEnabled { get { return _CheckBox.ParentEnabled; } }
    public bool IsDisabled { get { return !_CheckBox.ParentEnabled; } }
    public bool IsHot { get { return _CheckBox.IsHot; } }
    /// <summary>
    /// Down needs a hot control, the left button held, and the last mouse point still inside the
    /// scrolled bounds; dragging out while pressed drops back to hot.
    /// </summary>
    public bool IsDown { get { return (_CheckBox.IsHot && _CheckBox.Mouse.LeftButtonDown && _CheckBox.CalculatedBounds.Scrolled.Contains(_CheckBox.MouseMovePoint)); } }
    public bool IsMixed { get { return _CheckBox.Mixed; } }
    public bool IsFocused { get { return _CheckBox.Focuser.Focused; } }
    public CheckBox CheckBox { get { return _CheckBox; } }
    public CheckBoxColors Colors { get { return _Colors; } }
 
    public Font Font { get { return _Font; } }
    public string Text { get { return _Text; } }

    public CheckBoxBrushes PainterBrushes { get { return _Brushes; } }
    public CheckBoxPens PainterPens { get { return _Pens; } }
   
    public Rectangle FillRectangle { get { return _FillRectangle; } }
    public Rectangle BorderRectangle { get { return _BorderRectangle; } }
    public Rectangle CheckBoxRectangle { get { return _CheckBoxRectangle; } }
    public Brush TextBrush { get { return _TextBrush; } }
    public Point TextLocation { get { return _TextLocation; } }
    public Point TranslateTransform { get { return _TranslateTransform; } }
    public Rectangle FocusRectangle { get { return _FocusRectangle; } }
    #endregion
  } //  End of class CheckBoxPainter
} //  End of namespace quavono
