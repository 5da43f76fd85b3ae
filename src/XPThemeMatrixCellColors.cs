/*
 * Cell colors copied from the shared TackleBox set at construction and again on each system colors
 * change.
 */
using quavono;

namespace quavono
{
  public class XPThemeMatrixCellColors : MatrixCellColors
  {
    public XPThemeMatrixCellColors()
    {
      Copy(TackleBox.Colors.XPThemeMatrixCellColors);
    }

    public override void SystemColorsChanged()
    {
      Copy(TackleBox.Colors.XPThemeMatrixCellColors);
    }
  }
}
