/*
 * Paints one list box row in four passes: fill, border, text, then the focus outline. Prepare must
 * run first; it snapshots the row's colors, bounds, font and text into fields and builds brush and
 * pen factories from the colors. Cleanup drops those references afterwards. Each pass picks the
 * first matching state in a fixed order (disabled-selected, selected, hot, enabled, disabled), and
 * a state wins only when its show flag is on, so a row whose flag is off falls through to the next
 * state.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
  public class ListBoxRowPainter : Painter
  {
    private ListBoxRow _ListBoxRow;
    private ListBoxRowColors _Colors;
    private Font _Font;
    private string _Text;
    private ListBoxRowBrushes _Brushes;
    private ListBoxRowPens _Pens;
    private Rectangle _FillRectangle;
    private Rectangle _BorderRectangle;
    private Rectangle _FocusRectangle;
    private Point _TextLocation;
    private Point _TranslateTransform;

    /// <summary>
    /// Example: a selected, hot row with ShowSelectedFill false skips the selected branch and gets
    /// HotFill. When the chosen state color is translucent and ShowFill is on, the normal fill is
    /// laid first, so the state color blends with it rather than with whatever was painted beneath.
    /// </summary>
    public void PaintFill(Graphics aGraphics)
    {
      if (IsDisabledSelected && _Colors.ShowDisabledSelectedFill)
      {
        if (_Colors.ShowFill && IsTranslucent(_Colors.DisabledSelectedFill)) aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
        aGraphics.FillRectangle(_Brushes.DisabledSelectedFill, _FillRectangle);
      }
      else if (IsSelected && _Colors.ShowSelectedFill)
      {
        if (_Colors.ShowFill && IsTranslucent(_Colors.SelectedFill)) aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
        aGraphics.FillRectangle(_Brushes.SelectedFill, _FillRectangle);
      }
      else if (IsHot && _Colors.ShowHotFill)
      {
        if (_Colors.ShowFill && IsTranslucent(_Colors.HotFill)) aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
        aGraphics.FillRectangle(_Brushes.HotFill, _FillRectangle);
      }
      else if (IsEnabled && _Colors.ShowFill)
      {
        aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
      }
      else if (IsDisabled && _Colors.ShowDisabledFill)
      {
        aGraphics.FillRectangle(_Brushes.DisabledFill, _FillRectangle);
      }
    }
    
    /// <summary>
    /// Selected and disabled-selected borders are drawn on the focus rectangle; the other states
    /// use the row's zero-based border rectangle. Nothing is drawn when no state's flag is on.
    /// </summary>
    public void PaintBorder(Graphics aGraphics)
    {
      if (IsDisabledSelected && _Colors.ShowDisabledSelectedBorder) 
      {
        aGraphics.DrawRectangle(_Pens.DisabledSelectedBorder, _FocusRectangle);
      }
      else if (IsSelected && _Colors.ShowSelectedBorder)
      {
        aGraphics.DrawRectangle(_Pens.SelectedBorder, _FocusRectangle);
      }
      else if (IsHot && _Colors.ShowHotBorder)
      {
        aGraphics.DrawRectangle(_Pens.HotBorder, _BorderRectangle);
      }
      else if (IsEnabled && _Colors.ShowBorder) 
      {
        aGraphics.DrawRectangle(_Pens.Border, _BorderRectangle);
      }
      else if (IsDisabled && _Colors.ShowDisabledBorder) 
      {
        aGraphics.DrawRectangle(_Pens.DisabledBorder, _BorderRectangle);
      }
    }

    /// <summary>
    /// Returns null when no state's text flag is on, and PaintText then draws no text. Example: a
    /// selected row under a disabled parent with ShowDisabledSelectedText false falls to the
    /// selected branch and gets SelectedText.
    /// </summary>
    public Brush SelectTextBrush()
    {
      if (IsDisabledSelected && _Colors.ShowDisabledSelectedText)
      {
        return _Brushes.DisabledSelectedText;
      }
      else if (IsSelected && _Colors.ShowSelectedText)
      {
        return _Brushes.SelectedText;
      }
      else if (IsHot && _Colors.ShowHotText)
      {
        return _Brushes.HotText;
      }
      else if (IsEnabled && _Colors.ShowText)
      {
        return _Brushes.Text;
      }
      else if (IsDisabled && _Colors.ShowDisabledText)
      {
        return _Brushes.DisabledText;
      }
      else
      {
        return null;
      }
    }

    public void PaintText(Graphics aGraphics)
    {
      Brush Brush;
      GraphicsState Save;

      Brush = SelectTextBrush();

      if (Brush != null)
      {
        // The graphics state is saved so the finally block undoes the translation used for the
        // text, even if drawing throws, before the focus pass draws.
        Save = aGraphics.Save();
        
        try
        {
          aGraphics.TranslateTransform((int)-_TranslateTransform.X, (int)-_TranslateTransform.Y);
          aGraphics.DrawString(_Text, _Font, Brush, (int)_TextLocation.X, (int)_TextLocation.Y);
        }
        finally
        {
          aGraphics.Restore(Save);
        }
      }
    }

    public void PaintFocus(Graphics aGraphics)
    {
      if (IsFocused && _Colors.ShowFocus)
      {
        // A solid black rectangle goes under the dotted focus pen, so the gaps between the dots
        // show black.
        aGraphics.DrawRectangle(Pens.Black, _FocusRectangle);
        aGraphics.DrawRectangle(_Pens.Focus, _FocusRectangle);
      }
    }

    public override void Prepare(Graphics aGraphics, Control aControl)
    {
      _ListBoxRow = (ListBoxRow)aControl;
      _Colors = _ListBoxRow.Colors;
      _Brushes = new ListBoxRowBrushes(_Colors);
      _Pens = new ListBoxRowPens(_Colors);

      // Fill and border rectangles come from the row bounds with a zero origin; the focus
      // rectangle comes from the calculated focus bounds.
      _FillRectangle = _ListBoxRow.Bounds.AsZeroBasisRectangle;
      _BorderRectangle = _ListBoxRow.Bounds.AsZeroBasisDrawRectangle;
      _TranslateTransform = _ListBoxRow.TranslateTransform;      
      _TextLocation = _ListBoxRow.TextLocation;
      _Font = _ListBoxRow.Font;
      _Text = _ListBoxRow.Text;
      _FocusRectangle = _ListBoxRow.CalculatedBounds.Focus.AsDrawRectangle;
    }

    public override void Paint(Graphics aGraphics, Control aControl)
    {
      PaintFill(aGraphics);
      PaintBorder(aGraphics);
      PaintText(aGraphics);
      PaintFocus(aGraphics);
    }

    /// <summary>
    /// Rectangles and points are value fields and keep their last values. The Is properties read
    /// the row, so they must not be used again until the next Prepare.
    /// </summary>
    public override void Cleanup(Graphics aGraphics, Control aControl)
    {
      _ListBoxRow = null;
      _Colors = null;
      _Brushes = null;
      _Pens = null;
      _Font = null;
      _Text = null;
    }

    public bool IsEnabled
    {
      get
      {
        return _ListBoxRow.ParentEnabled;
      }
    }

    public bool IsDisabled
    {
      get
      {
        return !_ListBoxRow.ParentEnabled;
      }
    }

    /// <summary>
    /// True only when the parent is disabled and the row is selected, and every pass checks it
    /// before IsSelected.
    /// </summary>
    public bool IsDisabledSelected
    {
      get
      {
        return IsDisabled && IsSelected;
      }
    }

    public bool IsHot
    {
      get
      {
        return _ListBoxRow.IsHot;
      }
    }

    public bool IsSelected
    {
      get
      {
        return _ListBoxRow.Selected;
      }
    }

    public bool IsFocused
    {
      get
      {
        return _ListBoxRow.Focused && _ListBoxRow.Selected;
      }
    }

    public ListBoxRow ListBoxRow
    {
      get
      {
        return _ListBoxRow;
      }
    }

    public ListBoxRowColors Colors
    {
      get
      {
        return _Colors;
      }
      // Rebuilds the brushes and pens so they read the new colors object; assigning only the field
      // would leave them reading the old one.
      set
      {
        _Colors = value;
        _Brushes = new ListBoxRowBrushes(_Colors);
        _Pens = new ListBoxRowPens(_Colors);
      }
    }

    public ListBoxRowBrushes PainterBrushes
    {
      get
      {
        return _Brushes;
      }
    }

    public ListBoxRowPens PainterPens
    {
      get
      {
        return _Pens;
      }
    }

    public Rectangle FillRectangle
    {
      get
      {
        return _FillRectangle;
      }
    }

    public Rectangle BorderRectangle
    {
      get
      {
        return _BorderRectangle;
      }
    }

    public Rectangle FocusRectangle
    {
      get
      {
        return _FocusRectangle;
      }
    }

    public Point TextLocation
    {
      get
      {
        return _TextLocation;
      }
    }

    public Font Font
    {
      get
      {
        return _Font;
      }
    }

    public string Text
    {
      get
      {
        return _Text;
      }
    }
  }
}
