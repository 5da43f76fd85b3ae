/*
 * Builds a layout with a menubar, two toolbar strips under fixed dividers, equally wide left and
 * right columns with their own dividers, and a right palette, all divided off WorkspaceCell in the
 * constructor. Every piece except the menubar is kept in a field and exposed through a read-only
 * property; MenubarCell is a member declared elsewhere. No column is split and no ArrowGuide is
 * linked, which sets it apart from the split-column layouts.
 */
namespace quavono
{
  [LeftShutter]
  [RightShutter]
  [MenubarAttribute]
  [Toolbar]
  [DualToolbar]
  [PaletteRight]
  public class Atlantes : GridBag 
  {
    private ContainerCell _LeftCell;
    private ContainerCell _RightCell;
    private LeftDivider _LeftDivider;
    private RightDivider _RightDivider;
    private ContainerCell  _ToolbarCell;
    private UpDivider      _ToolbarDivider;
    private ContainerCell  _Toolbar2Cell;
    private UpDivider      _Toolbar2Divider;
    private ContainerCell  _PaletteRightCell;

    public Atlantes() 
    {
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar",
        typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
      _ToolbarCell      = (ContainerCell) WorkspaceCell.Divide("Toolbar",
        typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider   =  (UpDivider) WorkspaceCell.Divide("ToolbarDivider", 
        typeof(UpDivider), CellSide.Top);
      // Dragging is turned off per divider, so each toolbar divider needs its own line right after
      // it is created.
      _ToolbarDivider.IsDraggable = false;
      _Toolbar2Cell      = (ContainerCell) WorkspaceCell.Divide("Toolbar2",
        typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
      _Toolbar2Divider   =  (UpDivider) WorkspaceCell.Divide("Toolbar2Divider", 
        typeof(UpDivider), CellSide.Top);
      _Toolbar2Divider.IsDraggable = false;
      _LeftCell  = (ContainerCell) WorkspaceCell.Divide("Left",
        typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
      _LeftDivider  =  (LeftDivider) WorkspaceCell.Divide("LeftDivider", 
        typeof(LeftDivider), CellSide.Left);
      // The right column's width is taken from the left cell after that cell was divided, so both
      // columns start equal; this call has to stay after the left cell's.
      _RightCell = (ContainerCell) WorkspaceCell.Divide("Right", 
        typeof(ContainerCell), CellSide.Right, ((Cell)_LeftCell).Bounds.Width);
      _RightDivider = (RightDivider) WorkspaceCell.Divide("RightDivider",
        typeof(RightDivider), CellSide.Right);
      // Divided after the right column, with ToolbarHeight as a hard width and a soft height.
      _PaletteRightCell = (ContainerCell)WorkspaceCell.Divide("PaletteRightCell", 
        typeof(ContainerCell), CellSide.Right, 
        TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);			

    }
    public ContainerCell   LeftCell      {get {return _LeftCell;      }}
    public LeftDivider LeftDivider 	{get {return _LeftDivider;   }}
    public ContainerCell   RightCell     {get {return _RightCell;     }}
    public RightDivider RightDivider   {get {return _RightDivider;  }}
    public ContainerCell ToolbarCell    {get{return _ToolbarCell;}}  
    public UpDivider ToolbarDivider     {get{return _ToolbarDivider;}}
    public ContainerCell Toolbar2Cell    {get{return _Toolbar2Cell;}}  
    public UpDivider Toolbar2Divider     {get{return _Toolbar2Divider;}}  
    public ContainerCell PaletteRightCell    {get{return _PaletteRightCell;}}  

  }
}
