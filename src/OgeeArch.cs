/*
 * Builds a layout with a menubar, a fixed toolbar, and a cell with a divider on each side. All
 * parts are requested from WorkspaceCell in the constructor and exposed by getter-only properties.
 */
using System.Runtime.CompilerServices;

namespace quavono
{
  [Menubar]
  [Toolbar]
  [RightShutter]
  [LeftShutter]
  public class OgeeArch : GridBag
  {
    private ContainerCell _LeftCell;
    private ContainerCell _RightCell;
    private LeftDivider _LeftDivider;
    private RightDivider _RightDivider;
    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;

    public OgeeArch() : base()
    {
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
      _ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
      // Only the toolbar divider is made non-draggable here.
      _ToolbarDivider.IsDraggable = false;
      _LeftCell = (ContainerCell)WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
      _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
      // The right cell's size is _LeftCell.Bounds.Width read at this point, so the left cell must
      // be divided first; otherwise _LeftCell is still null and this throws
      // NullReferenceException.
      _RightCell = (ContainerCell)WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, _LeftCell.Bounds.Width);
      _RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
    }

    public ContainerCell LeftCell {get {return _LeftCell;}}
    public LeftDivider LeftDivider {get {return _LeftDivider;}}

    public ContainerCell RightCell {get {return _RightCell;}}
    public RightDivider RightDivider {get {return _RightDivider;}}

    public ContainerCell ToolbarCell {get {return _ToolbarCell;}}
    public UpDivider ToolbarDivider {get {return _ToolbarDivider;}}
  }
}
