/*
 * Splits the inherited WorkspaceCell into a right column and a left column, each split again into
 * a top and a bottom cell, with a side divider for each column and an up-down divider inside each
 * one. The order of construction matters. The right column is built first so that its width can
 * size the left column. Each side divider's ArrowGuide is tied to its own column's up-down divider
 * only after every Divide call has run. The properties expose the cells and dividers created once
 * here.
 */
namespace quavono {
  [LeftShutter]
  [LeftShutterDivided]
  [RightShutterDivided]
  [RightShutter]
  /// <summary>
  /// A 2-"H-cell" <see cref="GridBag"/> with a divided <see cref="ArrowGuide"/> on the "right"
  /// and a divided <see cref="ArrowGuide"/> on the "left"
  /// </summary>
  public class Chevron : GridBag {
    #region Chevron Members
    private ContainerCell _TopRightCell;
    private ContainerCell _BottomRightCell;
    private RightDivider _RightDivider;
    private UpDownDivider _RightUpDownDivider;
    private LeftDivider _LeftDivider;
    private ContainerCell _TopLeftCell;
    private ContainerCell _BottomLeftCell;
    private UpDownDivider _LeftUpDownDivider;

    public Chevron() {
      _TopRightCell = (ContainerCell)WorkspaceCell.Divide("TopRightCell",typeof(ContainerCell),CellSide.Right,CellPercentage.OneThird);
      _RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider",typeof(RightDivider),CellSide.Right);
      _BottomRightCell = (ContainerCell)_TopRightCell.Divide("BottomRightCell",typeof(ContainerCell),CellSide.Bottom,CellPercentage.OneThird,WidthHardness.Hard,HeightHardness.Hard);
      _RightUpDownDivider = (UpDownDivider)_TopRightCell.Divide("RightUpDownDivider",typeof(UpDownDivider),CellSide.Bottom);
      // Bounds.Width is read only after the right column has been divided, so the left column
      // requests the width the right one actually got. For example, if the right column came out
      // 300 wide, the left column is requested at 300.
      _TopLeftCell = (ContainerCell)WorkspaceCell.Divide("TopLeftCell",typeof(ContainerCell),CellSide.Left,_TopRightCell.Bounds.Width,WidthHardness.Hard,HeightHardness.Hard);
      _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider",typeof(LeftDivider),CellSide.Left);
      // On the left, the bottom cell takes two thirds with soft height. The up-down divider is
      // then cut from the bottom cell's top side, which reverses the right column's one-third,
      // hard, top-cell setup.
      _BottomLeftCell = (ContainerCell)_TopLeftCell.Divide("BottomLeftCell",typeof(ContainerCell),CellSide.Bottom,CellPercentage.TwoThirds,WidthHardness.Hard,HeightHardness.Soft);
      _LeftUpDownDivider = (UpDownDivider)_BottomLeftCell.Divide("LeftUpDownDivider",typeof(UpDownDivider),CellSide.Top);

      _RightDivider.ArrowGuide.SetGuidingDivider(_RightUpDownDivider);
      _LeftDivider.ArrowGuide.SetGuidingDivider(_LeftUpDownDivider);
    }

    public ContainerCell TopRightCell { get { return _TopRightCell; } }
    public ContainerCell BottomRightCell { get { return _BottomRightCell; } }
    public RightDivider RightDivider { get { return _RightDivider; } }
    public UpDownDivider RightUpDownDivider { get { return _RightUpDownDivider; } }
    public LeftDivider LeftDivider { get { return _LeftDivider; } }
    public ContainerCell TopLeftCell { get { return _TopLeftCell; } }
    public ContainerCell BottomLeftCell { get { return _BottomLeftCell; } }
    public UpDownDivider LeftUpDownDivider { get { return _LeftUpDownDivider; } }
    #endregion
  }
}
