/*
 * Places a menubar at the top of WorkspaceCell, then a left column at one third of the width, then
 * a right column requested at the left column's resulting width. Each column is followed by its
 * divider, and nothing is split further.
 */
namespace quavono {
  [LeftShutter]
  [RightShutter]
  [Menubar]
  /// <summary>
  /// A 2-"H-cell" <see cref="GridBag"/> with a "Menubar" above it
  /// </summary>
  public class Festoon : GridBag {
    #region Festoon Members
    private ContainerCell _LeftCell;
    private ContainerCell _RightCell;
    private LeftDivider _LeftDivider;
    private RightDivider _RightDivider;
   
    public Festoon() {
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar",typeof(ContainerCell),CellSide.Top,MenuStyleRegistry.Default.MenubarHeight);
      _LeftCell = (ContainerCell)WorkspaceCell.Divide("Left",typeof(ContainerCell),CellSide.Left,CellPercentage.OneThird);
      _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider",typeof(LeftDivider),CellSide.Left);
      // This depends on the left column being divided first, since its Bounds.Width is read here.
      // For example, a left column 250 wide makes the right column ask for 250.
      _RightCell = (ContainerCell)WorkspaceCell.Divide("Right",typeof(ContainerCell),CellSide.Right,_LeftCell.Bounds.Width);
      _RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider",typeof(RightDivider),CellSide.Right);
    }
 
    public ContainerCell LeftCell { get { return _LeftCell; } }
    public LeftDivider LeftDivider { get { return _LeftDivider; } }
    public ContainerCell RightCell { get { return _RightCell; } }
    public RightDivider RightDivider { get { return _RightDivider; } }
    #endregion
  }
}
