/*
 * Builds a layout with a menubar, a fixed toolbar, a left column split by an up-down divider, a
 * right cell, and a basement with a down divider. The left column is made first with hard flags.
 * The bottom-left cell is divided from it, and the up-down divider from the bottom-left cell's top
 * side. The right cell copies the top-left width, the left divider is linked to the up-down
 * divider, and only then is the basement requested from WorkspaceCell.
 */
using System.Runtime.CompilerServices;

namespace quavono
{
  [Menubar]
  [Toolbar]
  [LeftShutter]
  [RightShutter]
  [LeftShutterDivided] /* divides left cell into two with a horizontal divider */
  public class Palmette : GridBag
  {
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
    public Palmette() : base()
    {
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
      _ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
      _ToolbarDivider.IsDraggable = false;
      _TopLeftCell = (ContainerCell)WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
      _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
      // This must follow the top-left cell's creation, and the up-down divider below depends on it
      // in turn.
      _BottomLeftCell = (ContainerCell)_TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft);
      _UpDownDivider = (UpDownDivider)_BottomLeftCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Top);
      // The width is read here, after the left split; reading it with _TopLeftCell still null
      // would throw NullReferenceException.
      _RightCell = (ContainerCell)WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, _TopLeftCell.Bounds.Width);
      _RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
      // Both dividers exist by now; the basement pair below plays no part in this link.
      _LeftDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);

      _BasementCell = (ContainerCell)WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
      _BasementDivider = (DownDivider)WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
    }
    public ContainerCell TopLeftCell {get {return _TopLeftCell;}}
    public ContainerCell BottomLeftCell {get {return _BottomLeftCell;}}
    public ContainerCell RightCell {get {return _RightCell;}}
    public LeftDivider LeftDivider {get {return _LeftDivider;}}
    public UpDownDivider UpDownDivider {get {return _UpDownDivider;}}
    public RightDivider RightDivider {get {return _RightDivider;}}
    public ContainerCell BasementCell {get {return _BasementCell;}}
    public DownDivider BasementDivider {get {return _BasementDivider;}}
    public ContainerCell ToolbarCell {get {return _ToolbarCell;}}
    public UpDivider ToolbarDivider {get {return _ToolbarDivider;}}
  }
}
