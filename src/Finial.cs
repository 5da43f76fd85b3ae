namespace quavono
{
	/// <summary>
	/// A menubar above a single left panel.
	/// </summary>
	[Menubar]
	[LeftShutter]
	public class Finial : GridBag
	{
		private ContainerCell _LeftCell;
		private LeftDivider _LeftDivider;

		public Finial()
		{
			// The menubar is carved first, so the left panel runs from below it to the bottom.
			MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			_LeftCell = (ContainerCell)WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
			_LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
		}

		public ContainerCell LeftCell {get {return _LeftCell;}}
		public LeftDivider LeftDivider {get {return _LeftDivider;}}
	}
}
