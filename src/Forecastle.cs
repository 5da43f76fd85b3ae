namespace quavono
{
	/// <summary>
	/// A menubar, a left panel and a basement under the centre.
	/// </summary>
	[Menubar]
	[LeftShutter]
	[Basement]
	public class Forecastle : GridBag
	{
		private ContainerCell _LeftCell;
		private LeftDivider _LeftDivider;
		private ContainerCell _BasementCell;
		private DownDivider _BasementDivider;

		public Forecastle()
		{
			MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			_LeftCell = (ContainerCell)WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
			_LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			// Divided after the left panel, so the basement lies right of it, not under it.
			_BasementCell = (ContainerCell)WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
			_BasementDivider = (DownDivider)WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
		}

		public ContainerCell LeftCell {get {return _LeftCell;}}
		public LeftDivider LeftDivider {get {return _LeftDivider;}}
		public ContainerCell BasementCell {get {return _BasementCell;}}
		public DownDivider BasementDivider {get {return _BasementDivider;}}
	}
}
