/*
 * Turns a cell colors object into solid brushes for fill and text in the normal, hot, disabled,
 * disabled-selected and selected states. Each getter builds a new SolidBrush from the color read
 * at that moment, so the brushes follow later changes to the colors object.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
  public class MatrixCellBrushes
  {
    /// <summary>
    /// The colors object is held by reference, so color edits are seen by later brush reads.
    /// </summary>
    private MatrixCellColors _Colors;

    public MatrixCellBrushes(MatrixCellColors aMatrixCellColors)
    {
      _Colors = aMatrixCellColors;
    }
		
    public Brush Fill
    {
      get
      {
        return new SolidBrush(_Colors.Fill);
      }
    }

    public Brush HotFill
    {
      get
      {
        return new SolidBrush(_Colors.HotFill);
      }
    }

    public Brush DisabledFill
    {
      get
      {
        return new SolidBrush(_Colors.DisabledFill);
      }
    }

    public Brush DisabledSelectedFill
    {
      get
      {
        return new SolidBrush(_Colors.DisabledSelectedFill);
      }
    }

    public Brush SelectedFill
    {
      get
      {
        return new SolidBrush(_Colors.SelectedFill);
      }
    }

    public Brush Text
    {
      get
      {
        return new SolidBrush(_Colors.Text);
      }
    }
    
    public Brush HotText
    {
      get
      {
        return new SolidBrush(_Colors.HotText);
      }
    }

    public Brush DisabledText
    {
      get
      {
        return new SolidBrush(_Colors.DisabledText);
      }
    }

    public Brush DisabledSelectedText
    {
      get
      {
        return new SolidBrush(_Colors.DisabledSelectedText);
      }
    }

    public Brush SelectedText
    {
      get
      {
        return new SolidBrush(_Colors.SelectedText);
      }
    }
  }
}
