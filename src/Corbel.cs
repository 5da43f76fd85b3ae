/*
 * Builds a workspace with two locked toolbar strips under a menubar, a left column split into top
 * and bottom cells, a plain right column, a right palette strip, and a bottom basement with its
 * divider. The constructor order carries dependencies. The top strips come first, and the left
 * column must exist before the right column reads its width. The LeftDivider's ArrowGuide is bound
 * to the left up-down divider only after that divider is made. The palette and basement are carved
 * last from what remains of WorkspaceCell.
 */
namespace quavono {
  [LeftShutterDivided]
  [LeftShutter]
  [RightShutter]
  [Toolbar]
  [Menubar]
  [DualToolbar]
  [PaletteRight]
  [Basement]
  /// <summary>
  /// A 5-"H-cell" <see cref="GridBag"/> with a divided <see cref="ArrowGuide"/> on the "left",
  /// a "Toolbar" above, a second toolbar above that, a "Menubar" above that,
  /// and a "Basement" below 
  /// </summary>
  public class Corbel : GridBag {
    #region Corbel Members
    private ContainerCell _TopLeftCell;
    private ContainerCell _BottomLeftCell;
    private ContainerCell _RightCell;
    private LeftDivider _LeftDivider;
    private RightDivider _RightDivider;
    private UpDownDivider _UpDownDivider;
    private ContainerCell _BasementCell;
    private DownDivider _BasementDivider;
    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;
    private ContainerCell _Toolbar2Cell;
    private UpDivider _Toolbar2Divider;
    private ContainerCell _PaletteRightCell;

    public Corbel() {
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar",typeof(ContainerCell),CellSide.Top,MenuStyleRegistry.Default.MenubarHeight);
      _ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar",typeof(ContainerCell),CellSide.Top,TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider",typeof(UpDivider),CellSide.Top);
      _ToolbarDivider.IsDraggable = false;
      // A second toolbar of the same TackleBox height, also with a locked divider, is divided off
      // the top after the first one.
      _Toolbar2Cell = (ContainerCell)WorkspaceCell.Divide("Toolbar2",typeof(ContainerCell),CellSide.Top,TackleBox.Sizes.ToolbarHeight);
      _Toolbar2Divider = (UpDivider)WorkspaceCell.Divide("Toolbar2Divider",typeof(UpDivider),CellSide.Top);
      _Toolbar2Divider.IsDraggable = false;

      // The top-left cell takes one third of the workspace width, hard in both dimensions; this is
      // the width later copied to the right column.
      _TopLeftCell = (ContainerCell)WorkspaceCell.Divide("TopLeftCell",typeof(ContainerCell),CellSide.Left,CellPercentage.OneThird,WidthHardness.Hard,HeightHardness.Hard);
      _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider",typeof(LeftDivider),CellSide.Left);
      // The bottom cell takes two thirds of the top-left cell with soft height. The up-down
      // divider is then cut from the bottom cell's top side rather than from the top-left cell.
      _BottomLeftCell = (ContainerCell)_TopLeftCell.Divide("BottomLeftCell",typeof(ContainerCell),CellSide.Bottom,CellPercentage.TwoThirds,WidthHardness.Hard,HeightHardness.Soft);
      _UpDownDivider = (UpDownDivider)_BottomLeftCell.Divide("UpDownDivider",typeof(UpDownDivider),CellSide.Top);
      // The left column's width is read after it has been created, so both columns request the
      // same width; the right column gets default hardness.
      _RightCell = (ContainerCell)WorkspaceCell.Divide("Right",typeof(ContainerCell),CellSide.Right,_TopLeftCell.Bounds.Width);
      _RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider",typeof(RightDivider),CellSide.Right);
      _LeftDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);

      _PaletteRightCell =(ContainerCell) WorkspaceCell.Divide("PaletteRightCell",typeof(ContainerCell),CellSide.Right,TackleBox.Sizes.ToolbarHeight,WidthHardness.Hard,HeightHardness.Soft);
      // The basement takes one third off the bottom of whatever WorkspaceCell holds after all the
      // earlier divisions, and its divider is divided next.
      _BasementCell = (ContainerCell)WorkspaceCell.Divide("Basement",typeof(ContainerCell),CellSide.Bottom,CellPercentage.OneThird);
      _BasementDivider = (DownDivider)WorkspaceCell.Divide("BasementDivider",typeof(DownDivider),CellSide.Bottom);
    }
    public ContainerCell TopLeftCell { get { return _TopLeftCell; } }
    public ContainerCell BottomLeftCell { get { return _BottomLeftCell; } }
    public ContainerCell RightCell { get { return _RightCell; } }
    public LeftDivider LeftDivider { get { return _LeftDivider; } }
    public UpDownDivider UpDownDivider { get { return _UpDownDivider; } }
    public RightDivider RightDivider { get { return _RightDivider; } }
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
