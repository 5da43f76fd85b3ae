/*
 * Combines a menubar and two locked toolbar strips with two divided columns. The right column and
 * the left column are each split into top and bottom cells. A right palette strip and a bottom
 * basement follow. Each column's side divider has its ArrowGuide bound to that column's own
 * up-down divider. The order of construction matters: the left column's width is taken from the
 * right column, and the guide bindings need both dividers present.
 */
namespace quavono {
  [LeftShutterDivided]
  [RightShutterDivided]
  [RightShutter]
  [LeftShutter]
  [Toolbar]
  [Menubar]
  [DualToolbar]
  [PaletteRight]
  [Basement]
  /// <summary>
  /// A 5-"H-cell" <see cref="GridBag"/> with a divided <see cref="ArrowGuide"/> on the "left", a divided <see cref="ArrowGuide"/> on the "right",
  /// a "Toolbar" above, a second toolbar above that, a "Menubar" above that,
  /// and a "Basement" below 
  /// </summary>
  public class Crest : GridBag {
    #region Crest Members
    private ContainerCell _TopRightCell;
    private ContainerCell _BottomRightCell;
    private RightDivider _RightDivider;
    private UpDownDivider _RightUpDownDivider;
    private LeftDivider _LeftDivider;
    private ContainerCell _TopLeftCell;
    private ContainerCell _BottomLeftCell;
    private UpDownDivider _LeftUpDownDivider;
    private ContainerCell _BasementCell;
    private DownDivider _BasementDivider;
    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;
    private ContainerCell _Toolbar2Cell;
    private UpDivider _Toolbar2Divider;
    private ContainerCell _PaletteRightCell;

    public Crest() {
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar",typeof(ContainerCell),CellSide.Top,MenuStyleRegistry.Default.MenubarHeight);
      _ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar",typeof(ContainerCell),CellSide.Top,TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider",typeof(UpDivider),CellSide.Top);
      _ToolbarDivider.IsDraggable = false;
      // A second toolbar strip at the same height, again with a divider that cannot be dragged.
      _Toolbar2Cell = (ContainerCell)WorkspaceCell.Divide("Toolbar2",typeof(ContainerCell),CellSide.Top,TackleBox.Sizes.ToolbarHeight);
      _Toolbar2Divider = (UpDivider)WorkspaceCell.Divide("Toolbar2Divider",typeof(UpDivider),CellSide.Top);
      _Toolbar2Divider.IsDraggable = false;

      // The right column comes first, at one third of WorkspaceCell's width. Its top-right cell is
      // then split to give a bottom cell of one third, hard in both dimensions.
      _TopRightCell = (ContainerCell)WorkspaceCell.Divide("TopRightCell",typeof(ContainerCell),CellSide.Right,CellPercentage.OneThird);
      _RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider",typeof(RightDivider),CellSide.Right);
      _BottomRightCell = (ContainerCell)_TopRightCell.Divide("BottomRightCell",typeof(ContainerCell),CellSide.Bottom,CellPercentage.OneThird,WidthHardness.Hard,HeightHardness.Hard);
      _RightUpDownDivider = (UpDownDivider)_TopRightCell.Divide("RightUpDownDivider",typeof(UpDownDivider),CellSide.Bottom);
      // The left column copies the right column's width, read after that column exists, and is
      // requested hard in both dimensions.
      _TopLeftCell = (ContainerCell)WorkspaceCell.Divide("TopLeftCell",typeof(ContainerCell),CellSide.Left,_TopRightCell.Bounds.Width,WidthHardness.Hard,HeightHardness.Hard);
      _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider",typeof(LeftDivider),CellSide.Left);
      // On the left, the bottom cell takes two thirds with soft height. The up-down divider comes
      // from the bottom cell's top side, the reverse of the right column's setup.
      _BottomLeftCell = (ContainerCell)_TopLeftCell.Divide("BottomLeftCell",typeof(ContainerCell),CellSide.Bottom,CellPercentage.TwoThirds,WidthHardness.Hard,HeightHardness.Soft);
      _LeftUpDownDivider = (UpDownDivider)_BottomLeftCell.Divide("LeftUpDownDivider",typeof(UpDownDivider),CellSide.Top);

      // Each guide is bound to the divider of its own column. Both bindings follow every column
      // Divide call, so neither field is still null.
      _RightDivider.ArrowGuide.SetGuidingDivider(_RightUpDownDivider);
      _LeftDivider.ArrowGuide.SetGuidingDivider(_LeftUpDownDivider);

      // The palette and basement are divided after the columns, so they come from whatever
      // WorkspaceCell holds at that point; the palette width reuses the toolbar height constant.
      _PaletteRightCell =(ContainerCell) WorkspaceCell.Divide("PaletteRightCell",typeof(ContainerCell),CellSide.Right,TackleBox.Sizes.ToolbarHeight,WidthHardness.Hard,HeightHardness.Soft);
      _BasementCell = (ContainerCell)WorkspaceCell.Divide("Basement",typeof(ContainerCell),CellSide.Bottom,CellPercentage.OneThird);
      _BasementDivider = (DownDivider)WorkspaceCell.Divide("BasementDivider",typeof(DownDivider),CellSide.Bottom);
    }
    public ContainerCell TopRightCell { get { return _TopRightCell; } }
    public ContainerCell BottomRightCell { get { return _BottomRightCell; } }
    public RightDivider RightDivider { get { return _RightDivider; } }
    public UpDownDivider RightUpDownDivider { get { return _RightUpDownDivider; } }
    public LeftDivider LeftDivider { get { return _LeftDivider; } }
    public ContainerCell TopLeftCell { get { return _TopLeftCell; } }
    public ContainerCell BottomLeftCell { get { return _BottomLeftCell; } }
    public UpDownDivider LeftUpDownDivider { get { return _LeftUpDownDivider; } }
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
