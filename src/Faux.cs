/*
 * Puts a menubar at the top of WorkspaceCell, then a left column split into top and bottom cells
 * with an up-down divider. It adds a right column of equal width and a divider on each side. The
 * LeftDivider's ArrowGuide is bound to the up-down divider as the final step, after both exist.
 */
namespace quavono {
  [LeftShutterDivided]
  [LeftShutter]
  [Menubar]
  [RightShutter]
  /// <summary>
  /// A 2-"H-cell" <see cref="GridBag"/> with a divided <see cref="ArrowGuide"/> and a "Menubar" above it
  /// </summary>
  public class Faux : GridBag {
    #region Faux Members
    private ContainerCell _TopLeftCell;
    private ContainerCell _BottomLeftCell;
    private ContainerCell _RightCell;
    private LeftDivider _LeftDivider;
    private RightDivider _RightDivider;
    private UpDownDivider _UpDownDivider;
   
    public Faux() {
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar",typeof(ContainerCell),CellSide.Top,MenuStyleRegistry.Default.MenubarHeight);
      _TopLeftCell = (ContainerCell)WorkspaceCell.Divide("TopLeftCell",typeof(ContainerCell),CellSide.Left,CellPercentage.OneThird,WidthHardness.Hard,HeightHardness.Hard);
      _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider",typeof(LeftDivider),CellSide.Left);
      // Two thirds of the top-left cell goes to the bottom cell, with soft height. The up-down
      // divider is then taken from the bottom cell's top side.
      _BottomLeftCell = (ContainerCell)_TopLeftCell.Divide("BottomLeftCell",typeof(ContainerCell),CellSide.Bottom,CellPercentage.TwoThirds,WidthHardness.Hard,HeightHardness.Soft);
      _UpDownDivider = (UpDownDivider)_BottomLeftCell.Divide("UpDownDivider",typeof(UpDownDivider),CellSide.Top);
      // The left column's width is read after that column is created, so the right column requests
      // the same amount.
      _RightCell = (ContainerCell)WorkspaceCell.Divide("Right",typeof(ContainerCell),CellSide.Right,_TopLeftCell.Bounds.Width);
      _RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider",typeof(RightDivider),CellSide.Right);
      _LeftDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
    }
 
    public ContainerCell TopLeftCell { get { return _TopLeftCell; } }
    public ContainerCell BottomLeftCell { get { return _BottomLeftCell; } }
    public ContainerCell RightCell { get { return _RightCell; } }
    public LeftDivider LeftDivider { get { return _LeftDivider; } }
    public UpDownDivider UpDownDivider { get { return _UpDownDivider; } }
    public RightDivider RightDivider { get { return _RightDivider; } }
    #endregion
  }
}
