/*
 * Builds a workspace layout in its constructor with no menubar or toolbar rows: a right column
 * split into top and bottom parts, a left column and a basement row. Each region comes from a
 * Divide call, is cast to the type passed in and is stored in a field exposed by a read-only
 * property. The right column must be divided first, since the left column's width is copied from
 * its Bounds and the ArrowGuide link needs the up-down divider.
 */
namespace quavono
{
    [BasementAttribute()][RightShutter()][RightShutterDivided()][LeftShutter()]
	public class Wainscoting : GridBag
	{
		ContainerCell _TopRightCell;
		ContainerCell			_BottomRightCell;
		RightDivider									_RightDivider;
		UpDownDivider					_UpDownDivider;
		ContainerCell _LeftCell;
		LeftDivider									_LeftDivider;
		ContainerCell		_BasementCell;
		DownDivider						_BasementDivider;

		public Wainscoting()
			: base()
		{
			_TopRightCell = (ContainerCell)WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
			_RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
			// The bottom part is cut from TopRightCell, not WorkspaceCell, with both hardness
			// flags Hard.
			_BottomRightCell = (ContainerCell)_TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
			_UpDownDivider = (UpDownDivider)_TopRightCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Bottom);
			// If TopRightCell came out 300 wide, the left column is asked for 300 as well.
			_LeftCell = (ContainerCell)WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, _TopRightCell.Bounds.Width);
			_LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			_RightDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);

			// The basement row is taken from the bottom only after the side divisions, sized at
			// one third.
			_BasementCell = (ContainerCell)WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
			_BasementDivider = (DownDivider)WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
		}
		public ContainerCell TopRightCell 
		{
			get {return _TopRightCell;}
		}
		public ContainerCell BottomRightCell
		{
			get {return _BottomRightCell;}
		}
		public RightDivider RightDivider
		{
			get {return _RightDivider;}
		}
		public UpDownDivider UpDownDivider
		{
			get {return _UpDownDivider;}
		}
		public ContainerCell LeftCell
		{
			get {return _LeftCell;}
		}
		public LeftDivider LeftDivider
		{
			get {return _LeftDivider;}
		}
		public ContainerCell BasementCell
		{
			get {return _BasementCell;}
		}
		public DownDivider BasementDivider
		{
			get {return _BasementDivider;}
		}
	}
}
