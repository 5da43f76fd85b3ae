namespace quavono
{
	/// <summary>
	/// A menubar above the workspace and a basement split into a left and a right cell.
	/// </summary>
	[Menubar]
	[Basement]
	[BasementDivided]
	public class Garland : GridBag
	{
		private ContainerCell _BasementLeftCell;
		private ContainerCell _BasementRightCell;
		private LeftRightDivider _LeftRightDivider;
		private DownDivider _DownDivider;

		public Garland()
		{
			MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			_BasementLeftCell = (ContainerCell)WorkspaceCell.Divide("BasementLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Soft, HeightHardness.Hard);
			// The right cell is split from the basement, not the workspace, so both share the
			// basement's height.
			_BasementRightCell = (ContainerCell)_BasementLeftCell.Divide("BasementRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneHalf, WidthHardness.Hard, HeightHardness.Hard);
			_LeftRightDivider = (LeftRightDivider)_BasementLeftCell.Divide("LeftRightDivider", typeof(LeftRightDivider), CellSide.Right);
			_DownDivider = (DownDivider)WorkspaceCell.Divide("DownDivider", typeof(DownDivider), CellSide.Bottom);
			_DownDivider.ArrowGuide.SetGuidingDivider(_LeftRightDivider);
		}

		public ContainerCell BasementLeftCell {get {return _BasementLeftCell;}}
		public ContainerCell BasementRightCell {get {return _BasementRightCell;}}
		public LeftRightDivider LeftRightDivider {get {return _LeftRightDivider;}}
		public DownDivider DownDivider {get {return _DownDivider;}}
	}
}
