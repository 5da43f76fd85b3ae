/*
 * XP theme for list views that takes its values from the shared TackleBox color set, both when it
 * is built and whenever system colors change.
 */
using quavono;
using System.Drawing.Drawing2D;

namespace quavono
{ 
  public class XPThemeListViewColors : ListViewColors
  {
    public XPThemeListViewColors()
    {
      Copy(TackleBox.Colors.XPThemeListViewColors);
    }

    public override void SystemColorsChanged()
    {
      Copy(TackleBox.Colors.XPThemeListViewColors);
    }
    
    public override void Apply(Control aControl)
    {
      ListView LListView;

      LListView = (ListView)aControl;

      LListView.Controller.Matrix.CellColors = new XPThemeMatrixCellColors();
      LListView.Controller.ScrollBox.Colors = new XPThemeScrollBoxColors();
      LListView.Controller.ColumnHeader.Colors = new XPThemeColumnHeaderColors();

      // The scroll fill is read from the shared cell colors, the same source the new cell colors
      // copy from.
      LListView.Controller.ScrollBox.Colors.Fill = TackleBox.Colors.XPThemeMatrixCellColors.Fill;
    }
  }
}
