/*
 * Builds left and right columns, each with its own divider, around the remaining workspace. The
 * right cell's width is copied from the left cell, so the left cell must be divided first.
 */
namespace quavono
{
  [LeftShutter]
  [RightShutter]
  public class Arcade : GridBag 
  {
    private LeftDivider _LeftDivider;
    private ContainerCell _LeftCell;
    private RightDivider _RightDivider;
    private ContainerCell _RightCell;

    public Arcade() 
    {
      _LeftCell    = (ContainerCell) WorkspaceCell
        .Divide("Left", typeof(ContainerCell),
        CellSide.Left, CellPercentage.OneThird);
      _LeftDivider = (LeftDivider)WorkspaceCell
        .Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
      // Reads the left cell's Bounds.Width only after that cell was divided; a left cell 300 wide
      // gives a right cell 300 wide.
      _RightCell   =  (ContainerCell) WorkspaceCell.Divide("Right",
        typeof(ContainerCell),CellSide.Right, ((Cell)_LeftCell).Bounds.Width);
      _RightDivider=  (RightDivider) WorkspaceCell.Divide("RightDivider", 
        typeof(RightDivider),CellSide.Right);
    }
    public ContainerCell LeftCell      {get {return _LeftCell;      }}
    public LeftDivider LeftDivider     {get {return _LeftDivider;   }}
    public ContainerCell RightCell     {get {return _RightCell;     }}
    public RightDivider RightDivider   {get {return _RightDivider;  }}
  }
}
