/*
 * Builds a layout with a menubar, a fixed toolbar and a right column split in two. The constructor
 * takes the right column from WorkspaceCell. It then divides the bottom cell and the up-down
 * divider out of the top-right cell, and last links the right divider to that up-down divider.
 * Each part is exposed through a getter-only property.
 */
using System.Runtime.CompilerServices;

namespace quavono
{
  [Menubar]
  [Toolbar]
  [RightShutter]
  [RightShutterDivided]
  public class Oculus : GridBag
  {
    private ContainerCell _TopRightCell;
    private ContainerCell _BottomRightCell;
    private RightDivider _RightDivider;
    private UpDownDivider _UpDownDivider;
    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;

    public Oculus() : base()
    {
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
      _ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
      _ToolbarDivider.IsDraggable = false;
      _TopRightCell = (ContainerCell)WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
      _RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
      // Both hard flags are passed here, and the split is requested from the top-right cell rather
      // than WorkspaceCell, so this call must follow that cell's creation.
      _BottomRightCell = (ContainerCell)_TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneHalf, WidthHardness.Hard, HeightHardness.Hard);
      _UpDownDivider = (UpDownDivider)_TopRightCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Bottom);
      // Needs both dividers assigned; any earlier, it would pass null.
      _RightDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
    }

    public ContainerCell TopRightCell {get {return _TopRightCell;}}
    public ContainerCell BottomRightCell {get {return _BottomRightCell;}}
    public RightDivider RightDivider {get {return _RightDivider;}}
    public UpDownDivider UpDownDivider {get {return _UpDownDivider;}}
    public ContainerCell ToolbarCell {get {return _ToolbarCell;}}
    public UpDivider ToolbarDivider {get {return _ToolbarDivider;}}
  }
}
