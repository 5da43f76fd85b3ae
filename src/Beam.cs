/*
 * Builds a layout with a menubar, two toolbars along the top and a left cell, each split from
 * WorkspaceCell in that order. Both toolbar dividers are made non-draggable, and each cell other
 * than the menubar gets a divider on the same side right after it.
 */
using System.Windows.Forms;

namespace quavono {
  #region Beam
  /// <summary>The Beam layout.</summary>
  [MenubarAttribute]
  [LeftShutter]
  [Toolbar]
  [DualToolbar]
  public class Beam : GridBag {
    #region Fields
    ContainerCell _LeftCell;
    LeftDivider _LeftDivider;

    ContainerCell _ToolbarCell;
    UpDivider _ToolbarDivider;
    
    ContainerCell _Toolbar2Cell;
    UpDivider _Toolbar2Divider;
    #endregion
    #region Construction
    public Beam() {
      // Make Menubar
      MenubarCell = WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight) as ContainerCell;
      
      // Make toolbar
      _ToolbarCell = WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight) as ContainerCell;
      _ToolbarDivider = WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top) as UpDivider;
      _ToolbarDivider.IsDraggable = false;

      // The second toolbar is cut from the top of WorkspaceCell after the first one and its
      // divider, with the same TackleBox.Sizes.ToolbarHeight size.
      _Toolbar2Cell = WorkspaceCell.Divide("Toolbar2", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight) as ContainerCell;
      _Toolbar2Divider = WorkspaceCell.Divide("Toolbar2Divider", typeof(UpDivider), CellSide.Top) as UpDivider;
      // Like the first toolbar divider, this one is locked against dragging.
      _Toolbar2Divider.IsDraggable = false;
      
      
      // Make LeftCell
      _LeftCell = WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird) as ContainerCell;
      // LeftDivider is the only divider here whose IsDraggable this constructor doesn't change.
      _LeftDivider = WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left) as LeftDivider;
    }
    #endregion Construction
    #region Public 
    public ContainerCell LeftCell {
      get { return _LeftCell; }
    }
    public LeftDivider LeftDivider {
      get { return _LeftDivider; }
    }
    public ContainerCell ToolbarCell {
      get { return _ToolbarCell; }
    }
    public UpDivider ToolbarDivider {
      get { return _ToolbarDivider; }
    }
    public ContainerCell Toolbar2Cell {
      get { return _Toolbar2Cell; }
    }
    public UpDivider Toolbar2Divider {
      get { return _Toolbar2Divider; }
    }
    #endregion
  }
  #endregion
}
