/*
 * Builds a layout with a menubar, a fixed toolbar, and a column on each side, each split into two
 * cells with an up-down divider. The right column is created first. The left column's width is
 * copied from the top-right cell's Bounds.Width, so the right side must exist before the left.
 * Side dividers and up-down dividers are requested after all the cells, and each side divider is
 * linked to its own up-down divider at the end.
 */
using System.Runtime.CompilerServices;

namespace quavono
{
  [Menubar]
  [Toolbar]
  [LeftShutter]
  [LeftShutterDivided]
  [RightShutter]
  [RightShutterDivided]
  public class Oxeye : GridBag
  {
    private ContainerCell _TopRightCell;
    private ContainerCell _BottomRightCell;
    private RightDivider _RightDivider;
    private UpDownDivider _RightUpDownDivider;
    private LeftDivider _LeftDivider;
    private ContainerCell _TopLeftCell;
    private ContainerCell _BottomLeftCell;
    private UpDownDivider _LeftUpDownDivider;
    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;
    public Oxeye() : base()
    {
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
      _ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
      _ToolbarDivider.IsDraggable = false;
      _TopRightCell = (ContainerCell)WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
      // Split from the top-right cell with OneThird; the left column uses TwoThirds instead, so
      // the two sides are requested with different percentages.
      _BottomRightCell = (ContainerCell)_TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
      // If the right column had not been made yet, this would throw NullReferenceException on
      // _TopRightCell.
      _TopLeftCell = (ContainerCell)WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, _TopRightCell.Bounds.Width, WidthHardness.Hard, HeightHardness.Hard);
      _BottomLeftCell = (ContainerCell)_TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft);
      _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
      // Requested from the bottom-left cell's top side, while the right up-down divider is
      // requested from the top-right cell's bottom side.
      _LeftUpDownDivider = (UpDownDivider)_BottomLeftCell.Divide("LeftUpDownDivider", typeof(UpDownDivider), CellSide.Top);
      _RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
      _RightUpDownDivider = (UpDownDivider)_TopRightCell.Divide("RightUpDownDivider", typeof(UpDownDivider), CellSide.Bottom);
      // Each side divider is linked to the up-down divider on its own side, so both must already
      // be assigned.
      _RightDivider.ArrowGuide.SetGuidingDivider(_RightUpDownDivider);
      _LeftDivider.ArrowGuide.SetGuidingDivider(_LeftUpDownDivider);
    }
    public ContainerCell TopRightCell {get {return _TopRightCell;}}
    public ContainerCell BottomRightCell {get {return _BottomRightCell;}}
    public RightDivider RightDivider {get {return _RightDivider;}}
    public UpDownDivider RightUpDownDivider {get {return _RightUpDownDivider;}}
    public LeftDivider LeftDivider {get {return _LeftDivider;}}
    public ContainerCell TopLeftCell {get {return _TopLeftCell;}}
    public ContainerCell BottomLeftCell {get {return _BottomLeftCell;}}
    public UpDownDivider LeftUpDownDivider {get {return _LeftUpDownDivider;}}
    public ContainerCell ToolbarCell {get {return _ToolbarCell;}}
    public UpDivider ToolbarDivider {get {return _ToolbarDivider;}}
  }
}
