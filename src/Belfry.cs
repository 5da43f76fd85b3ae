/*
 * Builds a layout whose right column is split in two. After a menubar and a toolbar with a
 * non-draggable divider, WorkspaceCell gives up a right cell. That cell is then cut so its bottom
 * third becomes BottomRightCell, with an UpDownDivider cut from TopRightCell's bottom. A left cell
 * sized from the top right cell's width, a palette cell and a basement follow. The RightDivider's
 * ArrowGuide is linked to the UpDownDivider once both exist.
 */
using System.Windows.Forms;

namespace quavono {
  #region Belfry
  /// <summary>The Belfry layout.</summary>
  [BasementAttribute]
  [MenubarAttribute]
  [PaletteRight]
  [Toolbar]
  [LeftShutter, RightShutter]
  [RightShutterDivided]
  public class Belfry : GridBag {
    #region Fields
    ContainerCell _TopRightCell;
    ContainerCell _BottomRightCell;
    RightDivider _RightDivider;
    
    UpDownDivider _UpDownDivider;
      

    ContainerCell _LeftCell;
    LeftDivider _LeftDivider;
      
    ContainerCell _BasementCell;
    DownDivider _BasementDivider;

    ContainerCell _ToolbarCell;
    UpDivider _ToolbarDivider;

    ContainerCell _PaletteRightCell;
    #endregion
    #region Construction
    public Belfry() {
      // Make Menubar
      MenubarCell = WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight) as ContainerCell;
   
      // Make toolbar
      _ToolbarCell = WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight) as ContainerCell;
      _ToolbarDivider = WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top) as UpDivider;
      _ToolbarDivider.IsDraggable = false;

      // Make RightCell
      _TopRightCell = WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird) as ContainerCell;
      _RightDivider = WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right) as RightDivider;
      // Cut from TopRightCell rather than WorkspaceCell, with a hard width and height;
      // TopRightCell is also the parent for the next split.
      _BottomRightCell = TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard) as ContainerCell;
      // Taken from TopRightCell's bottom after BottomRightCell has been split off it.
      _UpDownDivider = TopRightCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Bottom) as UpDownDivider;
     
      // Make LeftCell
      _LeftCell = WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, TopRightCell.Bounds.Width) as ContainerCell;
      _LeftDivider = WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left) as LeftDivider;
      
      // Must follow the splits above, because it reads both _RightDivider and _UpDownDivider.
      _RightDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);

      // The palette cell has no divider; it is sized by TackleBox.Sizes.ToolbarHeight, with a hard
      // width and a soft height.
      _PaletteRightCell = WorkspaceCell.Divide("PaletteRightCell", 
        typeof(ContainerCell), CellSide.Right, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft) as ContainerCell;
           
      // Make BasementCell
      _BasementCell = WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird) as ContainerCell;
      _BasementDivider = WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom) as DownDivider;
    }
    #endregion Construction
    #region Public 
    /// <summary>
    /// Its Bounds.Width is read once to size LeftCell, after BottomRightCell and the UpDownDivider
    /// were cut from it; a width of 280 at that point means 280 is passed for the left cell.
    /// </summary>
    public ContainerCell TopRightCell {
      get { return _TopRightCell; }
    }
    public ContainerCell BottomRightCell {
      get { return _BottomRightCell; }
    }
    public RightDivider RightDivider {
      get { return _RightDivider; }
    }
    public UpDownDivider UpDownDivider {
      get { return _UpDownDivider; }
    }
    public ContainerCell LeftCell {
      get { return _LeftCell; }
    }
    public LeftDivider LeftDivider {
      get { return _LeftDivider; }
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
