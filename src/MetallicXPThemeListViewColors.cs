/*
 * Metallic theme for list views. The normal, hot and disabled borders share one color, so the hot
 * state does not change the border color. Apply installs Metallic cell, scroll box and column
 * header colors.
 */
using quavono;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{ 
  public class MetallicXPThemeListViewColors : ListViewColors
  {
    public MetallicXPThemeListViewColors()
    {
      Border =					      Color.FromArgb(169, 171, 181);
      HotBorder =					    Color.FromArgb(169, 171, 181);
      DisabledBorder =			  Color.FromArgb(169, 171, 181);
    }

    public override void Apply(Control aControl)
    {
      ListView LListView;

      LListView = (ListView)aControl;

      LListView.Controller.Matrix.CellColors = new MetallicXPThemeMatrixCellColors();
      LListView.Controller.ScrollBox.Colors = new MetallicXPThemeScrollBoxColors();
      LListView.Controller.ColumnHeader.Colors = new MetallicXPThemeColumnHeaderColors();

      // Copies the cell fill assigned just above, which is white, into the scroll box.
      LListView.Controller.ScrollBox.Colors.Fill = LListView.Controller.Matrix.CellColors.Fill;
    }
  }
}
