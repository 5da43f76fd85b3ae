/*
 * Places a menubar at the top of WorkspaceCell, then a right column split into top and bottom
 * cells, then a whole left column of the same width, each column with a side divider. The
 * RightDivider's ArrowGuide is bound to the right column's up-down divider last, once both exist.
 */
namespace quavono {
  [RightShutterDivided]
  [RightShutter]
  [Menubar]
  [LeftShutter]
  /// <summary>
  /// A 2-"H-cell" <see cref="GridBag"/> with a divided <see cref="ArrowGuide"/> on the "right",
  /// and a "Menubar" above it
  /// </summary>
  public class Fanlight : GridBag {
    #region Fanlight  Members
    private ContainerCell _TopRightCell;
    private ContainerCell _BottomRightCell;
    private RightDivider _RightDivider;
    private UpDownDivider _UpDownDivider;
    private ContainerCell _LeftCell;
    private LeftDivider _LeftDivider;

    public Fanlight() {
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar",typeof(ContainerCell),CellSide.Top,MenuStyleRegistry.Default.MenubarHeight);
      _TopRightCell = (ContainerCell)WorkspaceCell.Divide("TopRightCell",typeof(ContainerCell),CellSide.Right,CellPercentage.OneThird);
      _RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider",typeof(RightDivider),CellSide.Right);
      // The bottom-right cell is one third of the top-right cell's height, hard in both
      // dimensions. The up-down divider is cut from the top-right cell's bottom side right after
      // it.
      _BottomRightCell = (ContainerCell)_TopRightCell.Divide("BottomRightCell",typeof(ContainerCell),CellSide.Bottom,CellPercentage.OneThird,WidthHardness.Hard,HeightHardness.Hard);
      _UpDownDivider = (UpDownDivider)_TopRightCell.Divide("UpDownDivider",typeof(UpDownDivider),CellSide.Bottom);
      // The width comes from the right column, read after that column is divided, so this line
      // must stay below that call.
      _LeftCell = (ContainerCell)WorkspaceCell.Divide("Left",typeof(ContainerCell),CellSide.Left,_TopRightCell.Bounds.Width);
      _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider",typeof(LeftDivider),CellSide.Left);

      _RightDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
    }
    public ContainerCell TopRightCell { get { return _TopRightCell; } }
    public ContainerCell BottomRightCell { get { return _BottomRightCell; } }
    public RightDivider RightDivider { get { return _RightDivider; } }
    public UpDownDivider UpDownDivider { get { return _UpDownDivider; } }
    public ContainerCell LeftCell { get { return _LeftCell; } }
    public LeftDivider LeftDivider { get { return _LeftDivider; } }
    #endregion
  }
}
