/*
 * Builds a layout whose constructor, through the inherited WorkspaceCell, requests a menubar and a
 * toolbar from the top, a non-draggable divider under the toolbar, and a left cell with its own
 * divider. The toolbar and left parts are exposed through getter-only properties.
 */
namespace quavono
{
  [Menubar]
  [Toolbar]
  [LeftShutter]
  public class Neoclassical : GridBag
  {
    private ContainerCell _LeftCell;
    private LeftDivider _LeftDivider;
    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;

    public Neoclassical() : base()
    {
      // MenubarCell is inherited, so it is set here with no field in this class; its height comes
      // from MenuStyleRegistry.Default.
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
      _ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
      _ToolbarDivider.IsDraggable = false;
      _LeftCell = (ContainerCell)WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
      _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
    }

    public ContainerCell LeftCell {get {return _LeftCell;}}
    public LeftDivider LeftDivider {get {return _LeftDivider;}}

    public ContainerCell ToolbarCell {get {return _ToolbarCell;}}
    public UpDivider ToolbarDivider {get {return _ToolbarDivider;}}
}
}
