/*
 * Builds a layout whose constructor requests, from the inherited WorkspaceCell, a menubar and a
 * toolbar on the top side with a non-draggable divider. It then requests a right cell sized
 * CellPercentage.OneThird and a right divider, each exposed by a getter-only property.
 */
using System.Runtime.CompilerServices;

namespace quavono
{
  [Menubar]
  [Toolbar]
  [RightShutter]
  public class NundaBlue : GridBag
  {
    private ContainerCell _RightCell;
    private RightDivider _RightDivider;
    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;

    public NundaBlue() : base()
    {
      // MenubarCell is inherited and is assigned here without a field of its own.
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
      _ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
      _ToolbarDivider.IsDraggable = false;
      _RightCell = (ContainerCell)WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
      _RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
    }

    public ContainerCell RightCell {get {return _RightCell;}}
    public RightDivider RightDivider {get {return _RightDivider;}}

    public ContainerCell ToolbarCell {get {return _ToolbarCell;}}
    public UpDivider ToolbarDivider {get {return _ToolbarDivider;}}
}
}
