/*
 * Builds a single right column, one third of WorkspaceCell, plus its divider, and exposes both
 * through read-only properties.
 */
namespace quavono
{
	[RightShutter()]		
	public class Soffit : GridBag
	{
		ContainerCell _RightCell;
		RightDivider _RightDivider;
		public Soffit()
			: base()
		{
			_RightCell = (ContainerCell)WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
			_RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
		}
		public ContainerCell RightCell
		{
			get {return _RightCell;}
		}
		public RightDivider RightDivider
		{
			get {return _RightDivider;}
		}
	}
}
