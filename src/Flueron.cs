namespace quavono
{
	/// <summary>
	/// A menubar above a left panel split into a top and a bottom cell.
	/// </summary>
	[Menubar]
	[LeftShutter]
	[LeftShutterDivided]
	public class Flueron : GridBag
	{
		private ContainerCell _TopLeftCell;
		private ContainerCell _BottomLeftCell;
		private LeftDivider _LeftDivider;
		private UpDownDivider _UpDownDivider;

		public Flueron()
		{
			MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			_TopLeftCell = (ContainerCell)WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
			_LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			// Split from the column itself, so the up-down divider spans only the column's width.
			_BottomLeftCell = (ContainerCell)_TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneHalf, WidthHardness.Hard, HeightHardness.Hard);
			_UpDownDivider = (UpDownDivider)_TopLeftCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Bottom);
			_LeftDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
		}

		public ContainerCell TopLeftCell {get {return _TopLeftCell;}}
		public ContainerCell BottomLeftCell {get {return _BottomLeftCell;}}
		public LeftDivider LeftDivider {get {return _LeftDivider;}}
		public UpDownDivider UpDownDivider {get {return _UpDownDivider;}}
	}
}
