/*
 * Builds a layout with a menubar, a fixed toolbar and a left column split in two, all made by
 * Divide calls in the constructor. The left column is first taken from WorkspaceCell. The bottom
 * cell and the up-down divider are then divided out of the top-left cell, and the left divider is
 * finally linked to that up-down divider.
 */
using System.Runtime.CompilerServices;

namespace quavono
{
  [Menubar]
  [Toolbar]
  [LeftShutter]
  [LeftShutterDivided]
  public class NewelPost : GridBag
  {
    private ContainerCell _TopLeftCell;
    private ContainerCell _BottomLeftCell;
    private LeftDivider _LeftDivider;
    private UpDownDivider _UpDownDivider;
    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;

    public NewelPost() : base()
    {
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
      _ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
      // Dragging is turned off for the toolbar divider only; the left and up-down dividers keep
      // whatever default Divide gives them.
      _ToolbarDivider.IsDraggable = false;
      _TopLeftCell = (ContainerCell)WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
      _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
      _BottomLeftCell = (ContainerCell)_TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneHalf, WidthHardness.Hard, HeightHardness.Hard);
      _UpDownDivider = (UpDownDivider)_TopLeftCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Bottom);
      // Needs both dividers already assigned; placed any earlier, null would be passed.
      _LeftDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
    }

    public ContainerCell TopLeftCell {get {return _TopLeftCell;}}
    public ContainerCell BottomLeftCell {get {return _BottomLeftCell;}}
    public LeftDivider LeftDivider {get {return _LeftDivider;}}
    public UpDownDivider UpDownDivider {get {return _UpDownDivider;}}

    public ContainerCell ToolbarCell {get {return _ToolbarCell;}}
    public UpDivider ToolbarDivider {get {return _ToolbarDivider;}}
  }
}
