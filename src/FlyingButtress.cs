/*
 * Lays out a menubar above a centre with split columns on both sides. The left column takes a
 * third of the workspace and is cut into top and bottom halves with a divider between them. The
 * right column is built the same way at the left column's width. Each side divider is then tied to
 * the up-down divider of its own column.
 */
namespace quavono
{
	/// <summary>
	/// A menubar above two split side panels, with no basement.
	/// </summary>
	[Menubar]
	[LeftShutter]
	[LeftShutterDivided]
	[RightShutter]
	[RightShutterDivided]
	public class FlyingButtress : GridBag
	{
		private ContainerCell _TopLeftCell;
		private ContainerCell _BottomLeftCell;
		private LeftDivider _LeftDivider;
		private UpDownDivider _LeftUpDownDivider;
		private ContainerCell _TopRightCell;
		private ContainerCell _BottomRightCell;
		private RightDivider _RightDivider;
		private UpDownDivider _RightUpDownDivider;

		public FlyingButtress()
		{
			MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			// Width and height are both passed as hard here, unlike the single-panel layouts,
			// which give only a side and a percentage.
			_TopLeftCell = (ContainerCell)WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
			_LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			// Split from the top-left cell rather than the workspace, so the bottom half and its
			// up-down divider stay inside the left column's width.
			_BottomLeftCell = (ContainerCell)_TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneHalf, WidthHardness.Hard, HeightHardness.Hard);
			_LeftUpDownDivider = (UpDownDivider)_TopLeftCell.Divide("LeftUpDownDivider", typeof(UpDownDivider), CellSide.Bottom);
			// The right column copies the left column's width, so the left side is divided first.
			_TopRightCell = (ContainerCell)WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, _TopLeftCell.Bounds.Width, WidthHardness.Hard, HeightHardness.Hard);
			// Cut after the right column, as on the left, so the divider lies between that column
			// and the centre.
			_RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
			_BottomRightCell = (ContainerCell)_TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneHalf, WidthHardness.Hard, HeightHardness.Hard);
			// The up-down divider is taken from the top cell's bottom edge, between the two halves
			// just made.
			_RightUpDownDivider = (UpDownDivider)_TopRightCell.Divide("RightUpDownDivider", typeof(UpDownDivider), CellSide.Bottom);

			// Each side divider guides from the up-down divider of its own column. Swapping the
			// two arguments would cross the sides.
			_LeftDivider.ArrowGuide.SetGuidingDivider(_LeftUpDownDivider);
			_RightDivider.ArrowGuide.SetGuidingDivider(_RightUpDownDivider);
		}

		public ContainerCell TopLeftCell {get {return _TopLeftCell;}}
		public ContainerCell BottomLeftCell {get {return _BottomLeftCell;}}
		public LeftDivider LeftDivider {get {return _LeftDivider;}}
		public UpDownDivider LeftUpDownDivider {get {return _LeftUpDownDivider;}}
		public ContainerCell TopRightCell {get {return _TopRightCell;}}
		public ContainerCell BottomRightCell {get {return _BottomRightCell;}}
		public RightDivider RightDivider {get {return _RightDivider;}}
		public UpDownDivider RightUpDownDivider {get {return _RightUpDownDivider;}}
	}
}
