/*
 * Builds a workspace layout in its constructor with equal-width left and right columns and a
 * basement row along the bottom, with no menubar or toolbar rows. Each region is made by Divide on
 * WorkspaceCell, cast and stored in a field that a read-only property returns.
 */
namespace quavono
{
    [RightShutter()][LeftShutter()][BasementAttribute()]
	public class Waterleaf : GridBag
	{
		ContainerCell _LeftCell;
        ContainerCell _RightCell;
        LeftDivider _LeftDivider;
		RightDivider									_RightDivider;
		ContainerCell		_BasementCell;
		DownDivider						_BasementDivider;

		public Waterleaf()
			: base()
		{
			_LeftCell = (ContainerCell)WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
			_LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			// The width is copied from the left column, so the left column must be divided first:
			// if Left came out 300 wide, Right is asked for 300.
			_RightCell = (ContainerCell)WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, _LeftCell.Bounds.Width);
			_RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);

			// The basement row is divided from the bottom after both side columns, taking one
			// third.
			_BasementCell = (ContainerCell)WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
			_BasementDivider = (DownDivider)WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
		}
		public ContainerCell LeftCell
		{	get {return _LeftCell;}		}
		public LeftDivider LeftDivider
		{	get {return _LeftDivider;}		}
		public ContainerCell RightCell
		{	get {return _RightCell;}		}
		public RightDivider RightDivider
		{	get {return _RightDivider;}		}
		public DownDivider BasementDivider
		{	get {return _BasementDivider;}		}
		public ContainerCell BasementCell
		{	get {return _BasementCell;}		}
	}
}
