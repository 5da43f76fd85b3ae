/*
 * Exposes ColumnButtonColors as SolidBrush objects for fill and text, one per state. Each property
 * read builds a new brush from the color held at that moment, so color changes made after
 * construction take effect on the next read.
 */
using System.Drawing;

namespace quavono {
  public class ColumnButtonBrushes {
    #region Fields
    /// <summary>
    /// Read on every property access; a null set makes each read throw.
    /// </summary>
    private ColumnButtonColors _Colors;
    #endregion
  
    #region Constructor
    public ColumnButtonBrushes(ColumnButtonColors aColumnButtonColors) {
      _Colors = aColumnButtonColors;
    }
    #endregion

    #region Properties
    public Brush Fill { get { return new SolidBrush(_Colors.Fill); } }
    public Brush HotFill { get { return new SolidBrush(_Colors.HotFill); } }
    public Brush DisabledFill { get { return new SolidBrush(_Colors.DisabledFill); } }
    public Brush DownFill { get { return new SolidBrush(_Colors.DownFill); } }
    public Brush SelectedFill { get { return new SolidBrush(_Colors.SelectedFill); } }
    public Brush Text { get { return new SolidBrush(_Colors.Text); } }
    public Brush HotText { get { return new SolidBrush(_Colors.HotText); } }
    public Brush DisabledText { get { return new SolidBrush(_Colors.DisabledText); } }
    public Brush DownText { get { return new SolidBrush(_Colors.DownText); } }
    public Brush SelectedText { get { return new SolidBrush(_Colors.SelectedText); } }
    #endregion
  } //  End of class ColumnButtonBrushes
} //  End of namespace quavono
