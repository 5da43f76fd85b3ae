/*
 * Builds a layout with a menubar, two non-draggable toolbars along the top, both side columns
 * split in two and a palette cell, but no basement. The right column is made first; its top cell's
 * width, read after its bottom third is cut off, sizes the left column. The right column's
 * UpDownDivider comes from TopRightCell's bottom. The left one comes from BottomLeftCell's top,
 * where BottomLeftCell is two thirds of TopLeftCell. Each side divider's ArrowGuide is then linked
 * to its own column's UpDownDivider.
 */
using System.Windows.Forms;

namespace quavono {
  #region Carytid
  /// <summary>The Carytid Layout.</summary>
  [MenubarAttribute]
  [PaletteRight]
  [LeftShutter, LeftShutterDivided, RightShutter, RightShutterDivided]
  [Toolbar]
  [DualToolbar]
  public class Carytid : GridBag {
    #region Fields
    ContainerCell _TopRightCell;
    ContainerCell _BottomRightCell;
    RightDivider _RightDivider;
    
    UpDownDivider _RightUpDownDivider;
      
    ContainerCell _TopLeftCell;
    ContainerCell _BottomLeftCell;
    LeftDivider _LeftDivider;
      
    UpDownDivider _LeftUpDownDivider;
    
    ContainerCell _ToolbarCell;
    UpDivider _ToolbarDivider;

    ContainerCell _Toolbar2Cell;
    UpDivider _Toolbar2Divider;
    
    ContainerCell _PaletteRightCell;
    #endregion
    #region Construction
    public Carytid() {
      // Make Menubar
      MenubarCell = WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight) as ContainerCell;

      // Make toolbar
      _ToolbarCell = WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight) as ContainerCell;
      _ToolbarDivider = WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top) as UpDivider;
      _ToolbarDivider.IsDraggable = false;

      // The second toolbar is cut from WorkspaceCell's top after the first toolbar and its
      // divider, at the same height.
      _Toolbar2Cell = WorkspaceCell.Divide("Toolbar2", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight) as ContainerCell;
      _Toolbar2Divider = WorkspaceCell.Divide("Toolbar2Divider", typeof(UpDivider), CellSide.Top) as UpDivider;
      // Both toolbar dividers are locked; the side dividers keep what Divide gave them.
      _Toolbar2Divider.IsDraggable = false;
      
      // Make RightCell
      _TopRightCell = WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird) as ContainerCell;
      _RightDivider = WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right) as RightDivider;
      // Cut from TopRightCell, taking its bottom third with a hard width and height; the next
      // divider comes from the same parent.
      _BottomRightCell = TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard) as ContainerCell;
      _RightUpDownDivider = TopRightCell.Divide("RightUpDownDivider", typeof(UpDownDivider), CellSide.Bottom) as UpDownDivider;
     
      // Make LeftCell
      _TopLeftCell = WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, TopRightCell.Bounds.Width, WidthHardness.Hard, HeightHardness.Hard) as ContainerCell;
      _LeftDivider = WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left) as LeftDivider;
      // Here the lower cell takes two thirds of TopLeftCell, and its divider is cut from
      // BottomLeftCell's top rather than from the parent's bottom.
      _BottomLeftCell = TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft) as ContainerCell;
      _LeftUpDownDivider = BottomLeftCell.Divide("LeftUpDownDivider", typeof(UpDownDivider), CellSide.Top) as UpDownDivider;
    
      // Runs only after all four side dividers are set, linking each side divider to the
      // UpDownDivider of its own column.
      _RightDivider.ArrowGuide.SetGuidingDivider(_RightUpDownDivider);
      _LeftDivider.ArrowGuide.SetGuidingDivider(_LeftUpDownDivider);

      _PaletteRightCell = WorkspaceCell.Divide("PaletteRightCell", 
        typeof(ContainerCell), CellSide.Right, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft) as ContainerCell;
    }
    #endregion Construction
    #region Public 
    /// <summary>
    /// Its Bounds.Width is read once in the constructor to size TopLeftCell: a value of 250 then
    /// becomes the left column's requested size.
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
    public UpDownDivider RightUpDownDivider {
      get { return _RightUpDownDivider; }
    }
    public LeftDivider LeftDivider {
      get { return _LeftDivider; }
    }
    public ContainerCell TopLeftCell {
      get { return _TopLeftCell; }
    }
    public ContainerCell BottomLeftCell {
      get { return _BottomLeftCell; }
    }
    public UpDownDivider LeftUpDownDivider {
      get { return _LeftUpDownDivider; }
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
