namespace quavono
{
	/// <summary>
	/// A menubar above a right panel split into a top and a bottom cell.
	/// </summary>
	[Menubar]
	[RightShutter]
	[RightShutterDivided]
	public class Flute : GridBag
	{
		private ContainerCell _TopRightCell;
		private ContainerCell _BottomRightCell;
		private RightDivider _RightDivider;
		private UpDownDivider _UpDownDivider;

		public Flute()
		{
			MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			_TopRightCell = (ContainerCell)WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
			_RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
			// The bottom cell keeps a third of the column, so the top cell is the larger one.
			_BottomRightCell = (ContainerCell)_TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
			_UpDownDivider = (UpDownDivider)_TopRightCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Bottom);
			_RightDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
		}

		public ContainerCell TopRightCell {get {return _TopRightCell;}}
		public ContainerCell BottomRightCell {get {return _BottomRightCell;}}
		public RightDivider RightDivider {get {return _RightDivider;}}
		public UpDownDivider UpDownDivider {get {return _UpDownDivider;}}
	}
}
