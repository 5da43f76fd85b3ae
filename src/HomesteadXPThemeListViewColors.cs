/*
 * Homestead theme for list views, built like the blue one. Border colors are set but stay hidden
 * under the base's show flags, and Apply installs Homestead cell, scroll box and column header
 * colors.
 */
using quavono;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{ 
  public class HomesteadXPThemeListViewColors : ListViewColors
  {
    public HomesteadXPThemeListViewColors()
    {
      Border =					      Color.FromArgb(197, 194, 184);
      HotBorder =					    Color.FromArgb(147, 160, 112);
      DisabledBorder =			  Color.FromArgb(197, 194, 184);
    }

    public override void Apply(Control aControl)
    {
      ListView LListView;

      LListView = (ListView)aControl;

      LListView.Controller.Matrix.CellColors = new HomesteadXPThemeMatrixCellColors();
      LListView.Controller.ScrollBox.Colors = new HomesteadXPThemeScrollBoxColors();
      LListView.Controller.ColumnHeader.Colors = new HomesteadXPThemeColumnHeaderColors();

      // Reads the fill from the cell colors assigned just above, so the scroll area gets the same
      // background as the cells.
      LListView.Controller.ScrollBox.Colors.Fill = LListView.Controller.Matrix.CellColors.Fill;
    }
  }
}
