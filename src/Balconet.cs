/*
 * Mirrors the left split-column layout on the right: a right column divided into top and bottom
 * cells, a right divider, and a horizontal divider to which the right divider's ArrowGuide is
 * tied. The constructor does this in a fixed order and exposes each piece through a read-only
 * property.
 */
namespace quavono
{
  [RightShutter]
  [RightShutterDivided]
  public class Balconet : GridBag 
  {
    private ContainerCell     _TopRightCell;
    private ContainerCell     _BottomRightCell;
    private RightDivider      _RightDivider;
    private UpDownDivider _UpDownDivider;

    public Balconet() 
    {
      _TopRightCell    = (ContainerCell)WorkspaceCell
        .Divide("TopRightCell", typeof(ContainerCell),
        CellSide.Right, CellPercentage.OneThird);
      _RightDivider    = (RightDivider)WorkspaceCell
        .Divide("RightDivider", typeof(RightDivider), CellSide.Right);
      // Here the bottom cell takes one half of the top-right cell, not a third, with hard width
      // and height.
      _BottomRightCell = (ContainerCell)_TopRightCell.Divide("BottomRightCell", typeof(ContainerCell),
        CellSide.Bottom, CellPercentage.OneHalf, 
        WidthHardness.Hard, HeightHardness.Hard);
      _UpDownDivider   = (UpDownDivider)_TopRightCell.Divide("UpDownDivider",
        typeof(UpDownDivider), CellSide.Bottom);
      // Both dividers must exist before the right divider's ArrowGuide can be given the horizontal
      // one.
      _RightDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
    }

    public ContainerCell TopRightCell   {get {return _TopRightCell;     }}
    public ContainerCell BottomRightCell{get {return _BottomRightCell;  }} 
    public RightDivider RightDivider          {get {return _RightDivider;       }}
    public UpDownDivider UpDownDivider {get {return _UpDownDivider;}}
  }
}
