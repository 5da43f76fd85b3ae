/*
 * Under a menubar and two locked toolbar strips, splits the right column into top and bottom cells
 * while the left column stays whole. A palette strip and a bottom basement are carved last. The
 * right column is made first because the left column's width is read from it. The RightDivider's
 * ArrowGuide is bound to the right up-down divider at the end of the column block, after both
 * dividers exist.
 */
namespace quavono {
  [Toolbar]
  [RightShutterDivided]
  [LeftShutter]
  [Menubar]
  [RightShutter]
  [DualToolbar]
  [PaletteRight]
  [Basement]
  /// <summary>
  /// A 5-"H-cell" <see cref="GridBag"/> with a divided <see cref="ArrowGuide"/> on the "right",
  /// a "Toolbar" above, a second toolbar above that, a "Menubar" above that,
  /// and a "Basement" below 
  /// </summary>
  public class Cornice : GridBag {
    #region Cornice Members
    private ContainerCell _TopRightCell;
    private ContainerCell _BottomRightCell;
    private RightDivider _RightDivider;
    private UpDownDivider _UpDownDivider;
    private ContainerCell _LeftCell;
    private LeftDivider _LeftDivider;
    private ContainerCell _BasementCell;
    private DownDivider _BasementDivider;
    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;
    private ContainerCell _Toolbar2Cell;
    private UpDivider _Toolbar2Divider;
    private ContainerCell _PaletteRightCell;
    
    public Cornice() {
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar",typeof(ContainerCell),CellSide.Top,MenuStyleRegistry.Default.MenubarHeight);
      _ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar",typeof(ContainerCell),CellSide.Top,TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider",typeof(UpDivider),CellSide.Top);
      _ToolbarDivider.IsDraggable = false;
      // A second toolbar at the same height, divided after the first one and likewise locked
      // against dragging.
      _Toolbar2Cell = (ContainerCell)WorkspaceCell.Divide("Toolbar2",typeof(ContainerCell),CellSide.Top,TackleBox.Sizes.ToolbarHeight);
      _Toolbar2Divider = (UpDivider)WorkspaceCell.Divide("Toolbar2Divider",typeof(UpDivider),CellSide.Top);
      _Toolbar2Divider.IsDraggable = false;

      _TopRightCell = (ContainerCell)WorkspaceCell.Divide("TopRightCell",typeof(ContainerCell),CellSide.Right,CellPercentage.OneThird);
      _RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider",typeof(RightDivider),CellSide.Right);
      // The bottom-right cell takes one third of the top-right cell's height, hard in both
      // dimensions. The up-down divider that follows is cut from the top-right cell's bottom side.
      _BottomRightCell = (ContainerCell)_TopRightCell.Divide("BottomRightCell",typeof(ContainerCell),CellSide.Bottom,CellPercentage.OneThird,WidthHardness.Hard,HeightHardness.Hard);
      _UpDownDivider = (UpDownDivider)_TopRightCell.Divide("UpDownDivider",typeof(UpDownDivider),CellSide.Bottom);
      // Bounds.Width is read after the right column has been divided, so the left column requests
      // the width the right one actually got. For example, if the right column came out 320 wide,
      // the left column asks for 320.
      _LeftCell = (ContainerCell)WorkspaceCell.Divide("Left",typeof(ContainerCell),CellSide.Left,_TopRightCell.Bounds.Width);
      _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider",typeof(LeftDivider),CellSide.Left);
      // This runs only after both dividers exist; moving it above either Divide call would pass a
      // field that is still null.
      _RightDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);

      // The palette width reuses the toolbar height constant, with hard width and soft height.
      _PaletteRightCell =(ContainerCell) WorkspaceCell.Divide("PaletteRightCell",typeof(ContainerCell),CellSide.Right,TackleBox.Sizes.ToolbarHeight,WidthHardness.Hard,HeightHardness.Soft);
      // The basement takes one third off the bottom of the area left after all the earlier
      // divisions, and its divider is divided next.
      _BasementCell = (ContainerCell)WorkspaceCell.Divide("Basement",typeof(ContainerCell),CellSide.Bottom,CellPercentage.OneThird);
      _BasementDivider = (DownDivider)WorkspaceCell.Divide("BasementDivider",typeof(DownDivider),CellSide.Bottom);
    }
    public ContainerCell TopRightCell { get { return _TopRightCell; } }
    public ContainerCell BottomRightCell { get { return _BottomRightCell; } }
    public RightDivider RightDivider { get { return _RightDivider; } }
    public UpDownDivider UpDownDivider { get { return _UpDownDivider; } }
    public ContainerCell LeftCell { get { return _LeftCell; } }
    public LeftDivider LeftDivider { get { return _LeftDivider; } }
    public ContainerCell BasementCell { get { return _BasementCell; } }
    public DownDivider BasementDivider { get { return _BasementDivider; } }
    public ContainerCell ToolbarCell { get { return _ToolbarCell; } }
    public UpDivider ToolbarDivider { get { return _ToolbarDivider; } }
    public ContainerCell Toolbar2Cell { get { return _Toolbar2Cell; } }
    public UpDivider Toolbar2Divider { get { return _Toolbar2Divider; } }
    public ContainerCell PaletteRightCell { get { return _PaletteRightCell; } }
    #endregion
  }
}
