/*
 * Builds a single left column, one third of WorkspaceCell, plus its divider, and exposes both
 * through read-only properties.
 */
namespace quavono
{
    [LeftShutter()]
	public class Shingle : GridBag
	{
		ContainerCell _LeftCell;
		LeftDivider _LeftDivider;
		public Shingle()
			: base()
		{
			_LeftCell = (ContainerCell)WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
			_LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
		}
		public ContainerCell LeftCell
		{	get {return _LeftCell;}		}
		public LeftDivider LeftDivider
		{	get {return _LeftDivider;}		}
	}
}
