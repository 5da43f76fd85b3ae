/*
 * Builds a layout where both side columns are split in two, along with a menubar, a toolbar with a
 * non-draggable divider, a palette cell and an undivided basement. The right column is made first,
 * and its top cell's width sizes the left column. On the right, BottomRightCell is the lower third
 * cut from TopRightCell, and the divider comes from TopRightCell's bottom. On the left,
 * BottomLeftCell is the lower two thirds of TopLeftCell, and the divider comes from
 * BottomLeftCell's top. Each side divider's ArrowGuide is then linked to its own column's
 * UpDownDivider.
 */
using System.Windows.Forms;

namespace quavono {
  #region Belvedere
  /// <summary>The Belvedere layout.</summary>
  [BasementAttribute]
  [MenubarAttribute]
  [PaletteRight]
  [Toolbar]
  [LeftShutter, LeftShutterDivided, RightShutter]
  [RightShutterDivided]
  public class Belvedere : GridBag {
    #region Fields
    ContainerCell _TopRightCell;
    ContainerCell _BottomRightCell;
    RightDivider _RightDivider;
    
    UpDownDivider _RightUpDownDivider;
      
    ContainerCell _TopLeftCell;
    ContainerCell _BottomLeftCell;
    LeftDivider _LeftDivider;
      
    /// <summary>
    /// _LeftUpDownDivider is cut from BottomLeftCell, while _RightUpDownDivider is cut from
    /// TopRightCell.
    /// </summary>
    UpDownDivider _LeftUpDownDivider;
    ContainerCell _BasementCell;
    DownDivider _BasementDivider;

    ContainerCell _ToolbarCell;
    UpDivider _ToolbarDivider;

    ContainerCell _PaletteRightCell;
    #endregion
    #region Construction
    public Belvedere() {
      // Make Menubar
      MenubarCell = WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight) as ContainerCell;
     
      // Make toolbar
      _ToolbarCell = WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight) as ContainerCell;
      _ToolbarDivider = WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top) as UpDivider;
      _ToolbarDivider.IsDraggable = false;


      // Make RightCell
      _TopRightCell = WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird) as ContainerCell;
      _RightDivider = WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right) as RightDivider;
      // The right column's lower part is a third of TopRightCell, hard in both directions.
      _BottomRightCell = TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard) as ContainerCell;
      _RightUpDownDivider = TopRightCell.Divide("RightUpDownDivider", typeof(UpDownDivider), CellSide.Bottom) as UpDownDivider;
      
      // Make LeftCell
      _TopLeftCell = WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, TopRightCell.Bounds.Width, WidthHardness.Hard, HeightHardness.Hard) as ContainerCell;
      _LeftDivider = WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left) as LeftDivider;
      // The left column is split the other way round: BottomLeftCell takes two thirds of
      // TopLeftCell, and the next divider comes from BottomLeftCell's top.
      _BottomLeftCell = TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft) as ContainerCell;
      _LeftUpDownDivider = BottomLeftCell.Divide("LeftUpDownDivider", typeof(UpDownDivider), CellSide.Top) as UpDownDivider;
    
      // Both links run after all four dividers are set; each side divider is guided by the
      // UpDownDivider of its own column.
      _RightDivider.ArrowGuide.SetGuidingDivider(_RightUpDownDivider);
      _LeftDivider.ArrowGuide.SetGuidingDivider(_LeftUpDownDivider);
      
      // The palette cell comes after the side columns and before the basement, and it has no
      // divider of its own.
      _PaletteRightCell = WorkspaceCell.Divide("PaletteRightCell", 
        typeof(ContainerCell), CellSide.Right, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft) as ContainerCell;
      
      // Make undivided BasementCell      
      _BasementCell = WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird) as ContainerCell;
      _BasementDivider = WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom) as DownDivider;
    }
    #endregion Construction
    #region Public 
    /// <summary>
    /// Its Bounds.Width is read once, after its bottom split, to size TopLeftCell: a reading of 260
    /// there is passed as the left column's size.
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
