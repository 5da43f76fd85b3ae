/*
 * Builds a layout with a menubar, two toolbars along the top whose dividers can't be dragged, left
 * and right cells with their dividers, a palette cell, and a basement with its divider, all cut
 * from WorkspaceCell in that order. The left cell takes a third. The right cell's size is the left
 * cell's width at that moment, so the left split must come first. The class attributes name the
 * same parts the constructor builds.
 */
using System.Windows.Forms;

namespace quavono {
  #region Cavetto
  /// <summary>The Cavetto layout.</summary>
  [BasementAttribute]
  [MenubarAttribute]
  [PaletteRight]
  [Toolbar]
  [LeftShutter]
  [RightShutter]
  [DualToolbar]
  public class Cavetto : GridBag {
    #region Fields
    ContainerCell _LeftCell;
    LeftDivider _LeftDivider;
    ContainerCell _RightCell;
    RightDivider _RightDivider;
      
    ContainerCell _BasementCell;
    DownDivider _BasementDivider;

    ContainerCell _ToolbarCell;
    UpDivider _ToolbarDivider;

    ContainerCell _Toolbar2Cell;
    UpDivider _Toolbar2Divider;

    /// <summary>
    /// _PaletteRightCell has no divider; it is sized by TackleBox.Sizes.ToolbarHeight, with a hard
    /// width and a soft height.
    /// </summary>
    ContainerCell _PaletteRightCell;
    #endregion
    #region Construction
    public Cavetto() {
      // Make Menubar
      MenubarCell = WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight) as ContainerCell;
      

      // Make toolbar
      _ToolbarCell = WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight) as ContainerCell;
      _ToolbarDivider = WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top) as UpDivider;
      _ToolbarDivider.IsDraggable = false;

      // The second toolbar is split after the first toolbar's divider, with the same
      // TackleBox.Sizes.ToolbarHeight size.
      _Toolbar2Cell = WorkspaceCell.Divide("Toolbar2", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight) as ContainerCell;
      _Toolbar2Divider = WorkspaceCell.Divide("Toolbar2Divider", typeof(UpDivider), CellSide.Top) as UpDivider;
      // Locked like the first toolbar divider; no other divider here has IsDraggable changed.
      _Toolbar2Divider.IsDraggable = false;

      // Make LeftCell
      _LeftCell = WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird) as ContainerCell;
      _LeftDivider = WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left) as LeftDivider;
      
      // Make RightCell
      _RightCell = WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, LeftCell.Bounds.Width) as ContainerCell;
      _RightDivider = WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right) as RightDivider;


      // Make PaletteRight
      _PaletteRightCell = WorkspaceCell.Divide("PaletteRightCell", 
        typeof(ContainerCell), CellSide.Right, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft) as ContainerCell;
      
      // Make BasementCell
      _BasementCell = WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird) as ContainerCell;
      // The basement divider is the last split, made after the palette cell, on the bottom side.
      _BasementDivider = WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom) as DownDivider;
    }
    #endregion Construction
    #region Public 
    public ContainerCell LeftCell {
      get { return _LeftCell; }
    }
    public LeftDivider LeftDivider {
      get { return _LeftDivider; }
    }
    /// <summary>
    /// Its requested size was LeftCell.Bounds.Width, read once in the constructor: a 320-wide left
    /// cell at that moment means 320 is passed to Divide.
    /// </summary>
    public ContainerCell RightCell {
      get { return _RightCell; }
    }
    public RightDivider RightDivider {
      get { return _RightDivider; }
    }
    public DownDivider BasementDivider {
      get { return _BasementDivider; }
    }
    public ContainerCell BasementCell {
      get { return _BasementCell; }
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
    public ContainerCell PaletteRightCell {
      get { return _PaletteRightCell; }
    }
    #endregion
  }
  #endregion
}
