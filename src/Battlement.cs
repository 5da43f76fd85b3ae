/*
 * Builds a layout whose left column is split in two. WorkspaceCell gives up, in order, a menubar,
 * a toolbar with a non-draggable divider, a left cell, a right cell, a palette cell and a
 * basement. The left cell is then cut so that its lower two thirds become BottomLeftCell, with an
 * UpDownDivider cut from the top of that lower part. The right cell's size and the ArrowGuide link
 * both depend on earlier splits, so the constructor's order matters.
 */
using System.Windows.Forms;

namespace quavono {
  #region Battlement
  /// <summary>The Battlement layout.</summary>
  [BasementAttribute]
  [MenubarAttribute]
  [PaletteRight]
  [Toolbar]
  [LeftShutter, LeftShutterDivided, RightShutter]
  public class Battlement : GridBag {
    #region Fields
    ContainerCell _TopLeftCell;
    ContainerCell _BottomLeftCell;
    LeftDivider _LeftDivider;

    ContainerCell _RightCell;
    RightDivider _RightDivider;
    
    UpDownDivider _UpDownDivider;
      
    ContainerCell _BasementCell;
    DownDivider _BasementDivider;

    ContainerCell _ToolbarCell;
    UpDivider _ToolbarDivider;

    ContainerCell _PaletteRightCell;
    #endregion
    #region Construction
    public Battlement() {
      // Make Menubar
      MenubarCell = WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight) as ContainerCell;
    
      // Make toolbar
      _ToolbarCell = WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight) as ContainerCell;
      _ToolbarDivider = WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top) as UpDivider;
      // Only the toolbar divider is made non-draggable; the others keep whatever Divide gave them.
      _ToolbarDivider.IsDraggable = false;

      // Make LeftCell
      _TopLeftCell = WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard) as ContainerCell;
      _LeftDivider = WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left) as LeftDivider;
      // Cut from TopLeftCell rather than WorkspaceCell, taking CellPercentage.TwoThirds at its
      // bottom with a hard width and a soft height.
      _BottomLeftCell = TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft) as ContainerCell;
      // Divided from BottomLeftCell's top, so it must follow the line above, which sets
      // _BottomLeftCell.
      _UpDownDivider = BottomLeftCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Top) as UpDownDivider;
      
      // Make RightCell
      _RightCell = WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, TopLeftCell.Bounds.Width) as ContainerCell;
      _RightDivider = WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right) as RightDivider;
      // Needs both _LeftDivider and _UpDownDivider, so it can only run after the left column has
      // been split.
      _LeftDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);

      // Make PaletteRight
      _PaletteRightCell = WorkspaceCell.Divide("PaletteRightCell", 
        typeof(ContainerCell), CellSide.Right, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft) as ContainerCell;
           
      // Make BasementCell
      _BasementCell = WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird) as ContainerCell;
      _BasementDivider = WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom) as DownDivider;
    }
    #endregion Construction
    #region Public 
    /// <summary>
    /// TopLeftCell.Bounds.Width is read when the right cell is made, after BottomLeftCell has been
    /// cut from it; if it reads 300 then, 300 is the right cell's requested size.
    /// </summary>
    public ContainerCell TopLeftCell {
      get { return _TopLeftCell; }
    }
    public ContainerCell BottomLeftCell {
      get { return _BottomLeftCell; }
    }
    public ContainerCell RightCell {
      get { return _RightCell; }
    }
    public LeftDivider LeftDivider {
      get { return _LeftDivider; }
    }
    public UpDownDivider UpDownDivider {
      get { return _UpDownDivider; }
    }
    public RightDivider RightDivider {
      get { return _RightDivider; }
    }
    public ContainerCell BasementCell {
      get { return _BasementCell; }
    }
    public DownDivider BasementDivider {
      get { return _BasementDivider; }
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
