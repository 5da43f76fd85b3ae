/*
 * Builds a left column split into top and bottom cells, with a left divider beside the column and
 * a horizontal divider between the two cells. The constructor divides WorkspaceCell and then the
 * new top-left cell in a fixed order, keeps each result in a field, and exposes each one through a
 * read-only property.
 */
namespace quavono
{
  [LeftShutter]
  [LeftShutterDivided]
  public class Ancone : GridBag 
  {
    private ContainerCell 		_TopLeftCell;
    private ContainerCell 		_BottomLeftCell;
    private LeftDivider    		_LeftDivider;
    private UpDownDivider _UpDownDivider;

    public Ancone() 
    {
      _TopLeftCell    = (ContainerCell)WorkspaceCell
        .Divide("TopLeftCell", typeof(ContainerCell),
        CellSide.Left, CellPercentage.OneThird);
      _LeftDivider    = (LeftDivider)WorkspaceCell
        .Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
      // BottomLeftCell and UpDownDivider are divided off _TopLeftCell rather than WorkspaceCell,
      // so they split the left column itself; the bottom cell takes a third of it with hard width
      // and height.
      _BottomLeftCell = (ContainerCell)_TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell),
        CellSide.Bottom, CellPercentage.OneThird, 
        WidthHardness.Hard, HeightHardness.Hard);
      _UpDownDivider  = (UpDownDivider)_TopLeftCell.Divide("UpDownDivider",
        typeof(UpDownDivider), CellSide.Bottom);
      // Runs last because both dividers must already exist; it hands the horizontal divider to the
      // left divider's ArrowGuide.
      _LeftDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
    }

    public ContainerCell TopLeftCell   {get {return _TopLeftCell;   }}
    public ContainerCell BottomLeftCell{get {return _BottomLeftCell;}} 
    public LeftDivider LeftDivider         {get {return _LeftDivider;      }}
    public UpDownDivider UpDownDivider {get {return _UpDownDivider;}}
  }
}
