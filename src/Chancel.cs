/*
 * Carves three strips off the top of the inherited WorkspaceCell, in this order: a menubar sized
 * by the default menu style, a toolbar sized by TackleBox.Sizes, and a toolbar divider that is set
 * not to be draggable.
 */
namespace quavono {
  [Toolbar]
  [Menubar]
  /// <summary>
  /// A 1-"H-cell" <see cref="GridBag"/> with a "Toolbar" above and a "Menubar" above that
  /// </summary>
  public class Chancel : GridBag {
    #region Chancel Members
    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;

    public Chancel() { 
      MenubarCell = (ContainerCell)WorkspaceCell.Divide( "Menubar",typeof( ContainerCell ),CellSide.Top,MenuStyleRegistry.Default.MenubarHeight);
      _ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar",typeof(ContainerCell),CellSide.Top,TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider",typeof(UpDivider),CellSide.Top);
      // Locking the divider keeps the toolbar at the TackleBox height it was given above.
      _ToolbarDivider.IsDraggable = false;
    }
    public ContainerCell ToolbarCell { get { return _ToolbarCell; } }
    public UpDivider ToolbarDivider { get { return _ToolbarDivider; } }
    
    #endregion
  }
}
