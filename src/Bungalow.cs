/*
 * Builds a layout with a menubar, a toolbar whose divider can't be dragged, a right cell taking
 * one third of WorkspaceCell with its RightDivider, and a palette cell on the right, split in that
 * order. There is no left cell or basement, so the right cell's size is a fixed percentage rather
 * than taken from another cell.
 */
using System.Windows.Forms;

namespace quavono {
  #region Bungalow
  /// <summary>The Bungalow layout.</summary>
  [MenubarAttribute]
  [PaletteRight]
  [RightShutter]
  [Toolbar]
  public class Bungalow : GridBag {
    #region Fields
    ContainerCell _RightCell;
    RightDivider _RightDivider;
    
    ContainerCell _ToolbarCell;
    UpDivider _ToolbarDivider;

    ContainerCell _PaletteRightCell;
    #endregion
    #region Construction
    public Bungalow() {
      // Make Menubar
      MenubarCell = WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight) as ContainerCell;

      // Make toolbar
      _ToolbarCell = WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight) as ContainerCell;
      _ToolbarDivider = WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top) as UpDivider;
      // The toolbar divider is the only one here whose dragging is switched off.
      _ToolbarDivider.IsDraggable = false;

      // Make RightCell
      _RightCell = WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird) as ContainerCell;
      _RightDivider = WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right) as RightDivider;

      // Split after the right cell and its divider, from the same right side, sized by
      // TackleBox.Sizes.ToolbarHeight with a hard width and a soft height; it gets no divider.
      _PaletteRightCell = WorkspaceCell.Divide("PaletteRightCell", 
        typeof(ContainerCell), CellSide.Right, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft) as ContainerCell;
    }
    #endregion Construction
    #region Public 
    public ContainerCell RightCell {
      get { return _RightCell; }
    }
    public RightDivider RightDivider {
      get { return _RightDivider; }
    }
    public ContainerCell ToolbarCell {
      get { return _ToolbarCell; }
    }
    public UpDivider ToolbarDivider {
      get { return _ToolbarDivider; }
    }
    public ContainerCell PaletteRightCell {
      get { return _PaletteRightCell; }
    }
    #endregion
  }
  #endregion
}
