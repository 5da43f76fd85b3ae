/*
 * Builds three bands in WorkspaceCell: an attic taken off the top at one third, a basement taken
 * off the bottom at the attic's resulting height, and a divider on each of those two sides.
 */
namespace quavono {
  [Basement]
  [Attic]
  /// <summary>
  /// A 1-"H-cell" <see cref="GridBag"/> with an "Attic" above and a "Basement" below
  /// </summary>
  public class Chimney : GridBag {
    #region Chimney Members
    ContainerCell _Attic;
    ContainerCell _BasementCell;
    UpDivider _UpDivider;
    DownDivider _DownDivider;
   
    public Chimney() {
      _Attic = (ContainerCell)WorkspaceCell.Divide("Attic",typeof(ContainerCell),CellSide.Top,CellPercentage.OneThird);
      // The attic's Bounds.Height is read here, so this line must stay after the attic's Divide
      // call; above it, _Attic would still be null. The basement therefore mirrors whatever height
      // the attic actually received.
      _BasementCell = (ContainerCell)WorkspaceCell.Divide("Basement",typeof(ContainerCell),CellSide.Bottom,_Attic.Bounds.Height);
      _UpDivider = (UpDivider)WorkspaceCell.Divide("UpDivider",typeof(UpDivider),CellSide.Top);
      _DownDivider = (DownDivider)WorkspaceCell.Divide("DownDivider",typeof(DownDivider),CellSide.Bottom);
    }
    public ContainerCell Attic { get { return _Attic; } }
    public ContainerCell BasementCell { get { return _BasementCell; } }
    public UpDivider UpDivider { get { return _UpDivider; } }
    public DownDivider DownDivider { get { return _DownDivider; } }
    #endregion
  }
}
