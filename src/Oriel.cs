/*
 * Builds a layout with a menubar, a fixed toolbar, a left column split into top and bottom cells,
 * and a right cell. The left column is taken first with hard flags, the bottom-left cell is
 * divided from it, and the up-down divider is then divided from the bottom-left cell's top side.
 * The right cell copies the top-left cell's width at the moment it is requested. The left divider
 * is linked to the up-down divider last.
 */
using System.Runtime.CompilerServices;

namespace quavono
{
  [Menubar]
  [Toolbar]
  [RightShutter]
  [LeftShutter]
  [LeftShutterDivided] /* divides left cell into two with a horizontal divider */
  public class Oriel : GridBag
  {
    private ContainerCell _TopLeftCell;
    private ContainerCell _BottomLeftCell;
    private ContainerCell _RightCell;
    private LeftDivider _LeftDivider;
    private RightDivider _RightDivider;
    private UpDownDivider _UpDownDivider;
    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;

    public Oriel() : base()
    {
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
      _ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
      _ToolbarDivider.IsDraggable = false;
      _TopLeftCell = (ContainerCell)WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
      _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
      // TwoThirds with a soft height is passed here, and the up-down divider below is requested
      // from this new cell, so this call must run first.
      _BottomLeftCell = (ContainerCell)_TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft);
      _UpDownDivider = (UpDownDivider)_BottomLeftCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Top);
      // Reads the top-left width after the bottom-left split, so the size is whatever Bounds.Width
      // reports at this step.
      _RightCell = (ContainerCell)WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, _TopLeftCell.Bounds.Width);
      _RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
      _LeftDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
    }
    public ContainerCell TopLeftCell {get {return _TopLeftCell;}}
    public ContainerCell BottomLeftCell {get {return _BottomLeftCell;}}
    public ContainerCell RightCell {get {return _RightCell;}}
    public LeftDivider LeftDivider {get {return _LeftDivider;}}
    public UpDownDivider UpDownDivider {get {return _UpDownDivider;}}
    public RightDivider RightDivider {get {return _RightDivider;}}
    public ContainerCell ToolbarCell {get {return _ToolbarCell;}}
    public UpDivider ToolbarDivider {get {return _ToolbarDivider;}}
  }
}
