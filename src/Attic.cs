/*
 * Reserves a top cell of one third of the workspace, followed by an UpDivider on the same side,
 * both divided off WorkspaceCell in the constructor and exposed through read-only properties.
 */
namespace quavono
{
	[AtticAttribute]
	public class Attic : GridBag 
	{
    private ContainerCell _Attic; 
    private UpDivider _UpDivider;
    public Attic() 
    {		
      _Attic = (ContainerCell) WorkspaceCell.Divide("Attic", typeof(ContainerCell),
        CellSide.Top, CellPercentage.OneThird);
      _UpDivider = (UpDivider) WorkspaceCell.Divide("UpDivider", typeof(UpDivider),
        CellSide.Top);
    }
    public ContainerCell AtticCell{get{return _Attic;}}
    public UpDivider UpDivider{get{return _UpDivider;}}
  }
}
