/*
 * Builds a layout with a menubar, two fixed toolbar strips, a left column split into top and
 * bottom cells, a right column and a right palette. The constructor divides WorkspaceCell and then
 * the left column's cells in a fixed order, keeping each piece in a field behind a read-only
 * property. Unlike the layouts that split a column from its top cell's bottom side, the horizontal
 * divider here is divided off the bottom cell's top side, and the right column copies the top-left
 * cell's width. MenubarCell is assigned to a member declared elsewhere.
 */
namespace quavono
{
  [LeftShutter]
  [LeftShutterDivided]
  [RightShutter]
  [MenubarAttribute]
  [Toolbar]
  [DualToolbar]
  [PaletteRight]
  public class Astragal : GridBag 
  {
    private ContainerCell    _TopLeftCell;
    private ContainerCell    _BottomLeftCell;
    private ContainerCell    _RightCell;
    private LeftDivider      _LeftDivider;
    private RightDivider     _RightDivider;
    private UpDownDivider _UpDownDivider;
    private ContainerCell  _ToolbarCell;
    private UpDivider      _ToolbarDivider;
    private ContainerCell  _Toolbar2Cell;
    private UpDivider      _Toolbar2Divider;
    private ContainerCell  _PaletteRightCell;

    public Astragal() 
    {
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar",
        typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
      _ToolbarCell      = (ContainerCell) WorkspaceCell.Divide("Toolbar",
        typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider   =  (UpDivider) WorkspaceCell.Divide("ToolbarDivider", 
        typeof(UpDivider), CellSide.Top);
      // Dragging is turned off for each toolbar divider as soon as it is created.
      _ToolbarDivider.IsDraggable = false;
      _Toolbar2Cell      = (ContainerCell) WorkspaceCell.Divide("Toolbar2",
        typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
      _Toolbar2Divider   =  (UpDivider) WorkspaceCell.Divide("Toolbar2Divider", 
        typeof(UpDivider), CellSide.Top);
      _Toolbar2Divider.IsDraggable = false;
      // The top-left cell is given hard width and height when it is created, which the plain
      // one-third left cells in the other layouts are not.
      _TopLeftCell   =  (ContainerCell) WorkspaceCell.Divide("TopLeftCell", 
        typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird, 
        WidthHardness.Hard, HeightHardness.Hard);
      _LeftDivider   =  (LeftDivider) WorkspaceCell.Divide("LeftDivider", 
        typeof(LeftDivider), CellSide.Left);
      // The bottom cell takes two thirds of the top-left cell with a hard width but a soft height,
      // and the up-down divider is then divided off this bottom cell's Top side.
      _BottomLeftCell = (ContainerCell) _TopLeftCell.Divide("BottomLeftCell",
        typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds, 
        WidthHardness.Hard, HeightHardness.Soft);
      _UpDownDivider  =  (UpDownDivider) _BottomLeftCell.Divide("UpDownDivider", 
        typeof(UpDownDivider), CellSide.Top);
      // Reads the top-left cell's width after it was divided, so the right column starts as wide
      // as the left one.
      _RightCell  = (ContainerCell) WorkspaceCell.Divide("Right",
        typeof(ContainerCell), CellSide.Right, ((Cell)_TopLeftCell).Bounds.Width);
      _RightDivider  =  (RightDivider) WorkspaceCell.Divide("RightDivider", 
        typeof(RightDivider), CellSide.Right);
      // Ties the left divider's ArrowGuide to the up-down divider; both must exist before this
      // call.
      _LeftDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
      // Divided after the right column, with ToolbarHeight as a hard width and a soft height.
      _PaletteRightCell = (ContainerCell)WorkspaceCell.Divide("PaletteRightCell", 
        typeof(ContainerCell), CellSide.Right, 
        TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);			
    }
    public ContainerCell TopLeftCell    {get {return _TopLeftCell;   }} 
    public ContainerCell BottomLeftCell {get {return _BottomLeftCell;}}
    public ContainerCell RightCell      {get {return _RightCell;     }}
    public LeftDivider LeftDivider      {get {return _LeftDivider;   }}
    public UpDownDivider UpDownDivider  {get {return _UpDownDivider; }}
    public RightDivider RightDivider    {get {return _RightDivider;  }}
    public ContainerCell ToolbarCell    {get{return _ToolbarCell;}}  
    public UpDivider ToolbarDivider     {get{return _ToolbarDivider;}}
    public ContainerCell Toolbar2Cell    {get{return _Toolbar2Cell;}}  
    public UpDivider Toolbar2Divider     {get{return _Toolbar2Divider;}}  
    public ContainerCell PaletteRightCell    {get{return _PaletteRightCell;}}  

  }
}
