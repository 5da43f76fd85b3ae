/*
 * Builds a layout with a menubar, a fixed toolbar, a cell and divider on each side, and a basement
 * cell with a down divider, all requested from WorkspaceCell in the constructor. The right cell
 * copies the left cell's width, and the basement is requested last. No arrow guides are linked
 * here.
 */
using System.Runtime.CompilerServices;

namespace quavono
{
  [Menubar]
  [Toolbar]
  [LeftShutter]
  [RightShutter]
  public class Palladian : GridBag
  {
    private ContainerCell _LeftCell;
    private ContainerCell _RightCell;
    private LeftDivider _LeftDivider;
    private RightDivider _RightDivider;
    private ContainerCell _BasementCell;
    private DownDivider _BasementDivider;
    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;
    public Palladian() : base()
    {
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
      _ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
      _ToolbarDivider.IsDraggable = false;
      _LeftCell = (ContainerCell)WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
      _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
      // _LeftCell must be assigned already, or reading its Bounds throws NullReferenceException.
      _RightCell = (ContainerCell)WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, _LeftCell.Bounds.Width);
      _RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
      // Comes after both side requests in call order; OneThird is passed as its size, the same
      // value used for the left cell.
      _BasementCell = (ContainerCell)WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
      _BasementDivider = (DownDivider)WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
    }

    public ContainerCell LeftCell {get {return _LeftCell;}}
    public LeftDivider LeftDivider {get {return _LeftDivider;}}
    public ContainerCell RightCell {get {return _RightCell;}}
    public RightDivider RightDivider {get {return _RightDivider;}}
    /// <summary>
    /// Every property is getter-only, so callers cannot swap a cell or divider after construction.
    /// </summary>
    public DownDivider BasementDivider {get {return _BasementDivider;}}
    public ContainerCell BasementCell {get {return _BasementCell;}}

    public ContainerCell ToolbarCell {get {return _ToolbarCell;}}
    public UpDivider ToolbarDivider {get {return _ToolbarDivider;}}
  }
}
