/*
 * Builds its cells in the constructor by dividing the workspace cell: a menubar strip on top, a
 * right panel one third wide, a left panel as wide as the right one, and a basement one third
 * high. The right panel is then split into a top cell and a bottom cell. The right divider's arrow
 * guide is pointed at the divider between the two right cells. The properties hand out the cells
 * and dividers read-only.
 */
namespace quavono
{
	/// <summary>
	/// A menubar, a plain left panel, a right panel split into a top and a bottom cell, and a
	/// basement under the centre.
	/// </summary>
	[Menubar]
	[LeftShutter]
	[RightShutter]
	[RightShutterDivided]
	[Basement]
	public class Gallery : GridBag
	{
		private ContainerCell _TopRightCell;
		private ContainerCell _BottomRightCell;
		private RightDivider _RightDivider;
		private UpDownDivider _UpDownDivider;
		private ContainerCell _LeftCell;
		private LeftDivider _LeftDivider;
		private ContainerCell _BasementCell;
		private DownDivider _BasementDivider;

		public Gallery()
		{
			MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			// This is taken as the whole right panel; it becomes only the top part once
			// BottomRightCell is divided from its bottom.
			_TopRightCell = (ContainerCell)WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
			_RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
			_BottomRightCell = (ContainerCell)_TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
			_UpDownDivider = (UpDownDivider)_TopRightCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Bottom);
			// The left panel starts at the right panel's width, so the right one is divided first.
			_LeftCell = (ContainerCell)WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, _TopRightCell.Bounds.Width);
			_LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			// Both dividers must exist before they are linked, so this runs after the right panel
			// is fully split.
			_RightDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
			_BasementCell = (ContainerCell)WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
			_BasementDivider = (DownDivider)WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
		}

		public ContainerCell TopRightCell {get {return _TopRightCell;}}
		public ContainerCell BottomRightCell {get {return _BottomRightCell;}}
		public RightDivider RightDivider {get {return _RightDivider;}}
		public UpDownDivider UpDownDivider {get {return _UpDownDivider;}}
		public ContainerCell LeftCell {get {return _LeftCell;}}
		public LeftDivider LeftDivider {get {return _LeftDivider;}}
		public ContainerCell BasementCell {get {return _BasementCell;}}
		public DownDivider BasementDivider {get {return _BasementDivider;}}
	}
}
