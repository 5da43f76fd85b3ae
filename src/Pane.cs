/*
 * Builds a layout with a menubar, a fixed toolbar, a right column split in two, a left cell, and a
 * basement with a down divider. The right column is created first, and the left cell copies the
 * top-right cell's width. The right divider is linked to the up-down divider before the basement
 * is requested.
 */
using System.Runtime.CompilerServices;

/* Right, Left, Basement */

namespace quavono
{
  [Menubar]
  [Toolbar]
  [RightShutter]
  [RightShutterDivided]
  [LeftShutter]
  public class Pane : GridBag
  {
    private ContainerCell _TopRightCell;
    private ContainerCell _BottomRightCell;
    private RightDivider _RightDivider;
    private UpDownDivider _UpDownDivider;
    private ContainerCell _LeftCell;
    private LeftDivider _LeftDivider;
    private ContainerCell _BasementCell;
    private DownDivider _BasementDivider;
    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;

    public Pane() : base()
    {
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
      _ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
      _ToolbarDivider.IsDraggable = false;
      _TopRightCell = (ContainerCell)WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
      _RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
      // Split from the top-right cell with OneThird and both hard flags; the up-down divider then
      // comes from the same cell's bottom side.
      _BottomRightCell = (ContainerCell)_TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
      _UpDownDivider = (UpDownDivider)_TopRightCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Bottom);
      // Reads _TopRightCell.Bounds.Width after its split, so the right column must be built first
      // or this throws NullReferenceException.
      _LeftCell = (ContainerCell)WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, _TopRightCell.Bounds.Width);
      _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
      // Both dividers are assigned at this point; moved any higher, null would be passed.
      _RightDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);

      // Requested last from WorkspaceCell, after both side columns, with OneThird as its size.
      _BasementCell = (ContainerCell)WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
      _BasementDivider = (DownDivider)WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
    }
    public ContainerCell TopRightCell {get {return _TopRightCell;}}
    public ContainerCell BottomRightCell {get {return _BottomRightCell;}}
    public RightDivider RightDivider {get {return _RightDivider;}}
    public UpDownDivider UpDownDivider {get {return _UpDownDivider;}}
    public ContainerCell LeftCell {get {return _LeftCell;}}
    public LeftDivider LeftDivider {get {return _LeftDivider;}}
    public ContainerCell BasementCell {get {return _BasementCell;}}
    public DownDivider BasementDivider {get {return _BasementDivider;}}
    public ContainerCell ToolbarCell {get {return _ToolbarCell;}}
    public UpDivider ToolbarDivider {get {return _ToolbarDivider;}}
  }
}
