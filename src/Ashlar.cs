/*
 * Builds a layout with a menubar, two stacked toolbar strips under fixed dividers, a right column
 * split into top and bottom cells, a left column and a right palette, and its class attributes
 * name each of these features. The constructor divides WorkspaceCell and then the top-right cell
 * in a fixed order, keeping each piece in a field behind a read-only property. Order matters
 * twice: the left cell copies the top-right cell's width, and the right divider's ArrowGuide is
 * tied to the horizontal divider only once both exist. MenubarCell is assigned to a member
 * declared elsewhere.
 */
namespace quavono
{
  [LeftShutter]
  [RightShutter]
  [LeftShutterDivided]
  [RightShutterDivided]
  [MenubarAttribute]
  [Toolbar]
  [DualToolbar]
  [PaletteRight]
  public class Ashlar : GridBag 
  {
    private ContainerCell     _TopRightCell;
    private ContainerCell     _BottomRightCell;
    private RightDivider     _RightDivider;
    private UpDownDivider _UpDownDivider;
    private ContainerCell       _LeftCell;
    private LeftDivider      _LeftDivider;
    private ContainerCell     _ToolbarCell;
    private UpDivider     _ToolbarDivider;
    private ContainerCell     _Toolbar2Cell;
    private UpDivider     _Toolbar2Divider;
    private ContainerCell _PaletteRightCell;

    public Ashlar() 
    {
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar",
        typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
      _ToolbarCell      = (ContainerCell) WorkspaceCell.Divide("Toolbar",
        typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider   =  (UpDivider) WorkspaceCell.Divide("ToolbarDivider", 
        typeof(UpDivider), CellSide.Top);
      // Each toolbar divider is made non-draggable straight after it is divided, and the second
      // toolbar repeats the same three steps as the first.
      _ToolbarDivider.IsDraggable = false;
      _Toolbar2Cell      = (ContainerCell) WorkspaceCell.Divide("Toolbar2",
        typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
      _Toolbar2Divider   =  (UpDivider) WorkspaceCell.Divide("Toolbar2Divider", 
        typeof(UpDivider), CellSide.Top);
      _Toolbar2Divider.IsDraggable = false;
      // The right column is one third of the workspace; its top cell is split further below.
      _TopRightCell   = (ContainerCell) WorkspaceCell.Divide("TopRightCell", 
        typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
      _RightDivider   =  (RightDivider) WorkspaceCell.Divide("RightDivider", 
        typeof(RightDivider), CellSide.Right);
      // Divided off _TopRightCell rather than WorkspaceCell, so the bottom cell and the up-down
      // divider split the right column itself; the bottom cell takes a third of it with hard width
      // and height.
      _BottomRightCell = (ContainerCell) _TopRightCell.Divide("BottomRightCell",
        typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, 
        WidthHardness.Hard, HeightHardness.Hard);
      _UpDownDivider = (UpDownDivider)_TopRightCell.Divide("UpDownDivider", 
        typeof(UpDownDivider), CellSide.Bottom);

      // Uses the top-right cell's width, read after that cell was divided, so the left and right
      // columns start equally wide; this must stay after the right column is divided.
      _LeftCell  = (ContainerCell) WorkspaceCell.Divide("Left",
        typeof(ContainerCell), CellSide.Left, ((Cell)_TopRightCell).Bounds.Width);
      _LeftDivider  =  (LeftDivider) WorkspaceCell.Divide("LeftDivider", 
        typeof(LeftDivider), CellSide.Left);
      // Both dividers passed here must already exist, which is why this call comes after the
      // up-down divider is made.
      _RightDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
      // The palette is divided last, on the right side, with ToolbarHeight as its hard width and a
      // soft height.
      _PaletteRightCell = (ContainerCell)WorkspaceCell.Divide("PaletteRightCell", 
        typeof(ContainerCell), CellSide.Right, 
      TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);			

    }
    public ContainerCell   TopRightCell     {get {return _TopRightCell;  }}
    public ContainerCell BottomRightCell  {get {return _BottomRightCell;}}  
    public RightDivider RightDivider     {get {return _RightDivider;  }}
    public UpDownDivider UpDownDivider {get {return _UpDownDivider;}}
    public ContainerCell   LeftCell         {get {return _LeftCell;      }}
    public LeftDivider LeftDivider 	    {get {return _LeftDivider;   }}
    public ContainerCell ToolbarCell        {get{return _ToolbarCell;}}  
    public UpDivider ToolbarDivider         {get{return _ToolbarDivider;}}
    public ContainerCell Toolbar2Cell       {get{return _Toolbar2Cell;}}  
    public UpDivider Toolbar2Divider        {get{return _Toolbar2Divider;}}  
    public ContainerCell PaletteRightCell    {get{return _PaletteRightCell;}}  
  }
}
