/*
 * Lays out a menubar, a toolbar and its locked divider along the top of WorkspaceCell. It then
 * builds a right column split into top and bottom cells with an up-down divider, and finally a
 * narrow palette strip on the right. The RightDivider's ArrowGuide is tied to that up-down divider
 * once both exist. Every part is created once in the constructor and exposed through read-only
 * properties.
 */
namespace quavono {
  [Toolbar]
  [Menubar]
  [RightShutterDivided]
  [RightShutter]
  [PaletteRight]
  /// <summary>
  /// A 5-"H-cell" <see cref="GridBag"/> with a divided <see cref="ArrowGuide"/> on the "right",
  /// a "Toolbar" above, and a "Menubar" above that 
  /// </summary>
  public class Coffer : GridBag {
    #region Coffer Members
    private ContainerCell _TopRightCell;
    private ContainerCell _BottomRightCell;
    private RightDivider _RightDivider;
    private UpDownDivider _UpDownDivider;
    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;
    private ContainerCell _PaletteRightCell;
    
    public Coffer() {
        MenubarCell = (ContainerCell)WorkspaceCell.Divide( "Menubar",typeof( ContainerCell ),CellSide.Top,MenuStyleRegistry.Default.MenubarHeight);
        _ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar",typeof(ContainerCell),CellSide.Top,TackleBox.Sizes.ToolbarHeight);
        _ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider",typeof(UpDivider),CellSide.Top);
        // Locked so the toolbar keeps the TackleBox height it was given.
        _ToolbarDivider.IsDraggable = false;

        _TopRightCell = (ContainerCell)WorkspaceCell.Divide("TopRightCell",typeof(ContainerCell),CellSide.Right,CellPercentage.OneThird);
        _RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider",typeof(RightDivider),CellSide.Right);
        // Here the right column is halved, with both dimensions hard, rather than split at one
        // third as the other divided-right layouts in this namespace do.
        _BottomRightCell = (ContainerCell)_TopRightCell.Divide("BottomRightCell",typeof(ContainerCell),CellSide.Bottom,CellPercentage.OneHalf,WidthHardness.Hard,HeightHardness.Hard);
        _UpDownDivider = (UpDownDivider)_TopRightCell.Divide("UpDownDivider",typeof(UpDownDivider),CellSide.Bottom);
        _RightDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
        // The palette strip reuses the toolbar height constant as its size, with hard width and
        // soft height. It is divided last, after the right column, from what remains of
        // WorkspaceCell.
        _PaletteRightCell =(ContainerCell) WorkspaceCell.Divide("PaletteRightCell",typeof(ContainerCell),CellSide.Right,TackleBox.Sizes.ToolbarHeight,WidthHardness.Hard,HeightHardness.Soft);
    }
    public ContainerCell TopRightCell { get { return _TopRightCell; } }
    public ContainerCell BottomRightCell { get { return _BottomRightCell; } }
    public RightDivider RightDivider { get { return _RightDivider; } }
    public UpDownDivider UpDownDivider { get { return _UpDownDivider; } }
    public ContainerCell ToolbarCell { get { return _ToolbarCell; } }
    public UpDivider ToolbarDivider { get { return _ToolbarDivider; } }
    public ContainerCell PaletteRightCell { get { return _PaletteRightCell; } }
    #endregion
  }
}
