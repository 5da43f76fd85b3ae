/*
 * Lays out a menubar, a right column taking a third of the workspace, and a basement. Each is cut
 * from WorkspaceCell in turn. Because the column is carved before the basement, the basement
 * covers only what is left of the centre.
 */
namespace quavono
{
	/// <summary>
	/// A menubar, a right panel and a basement under the centre.
	/// </summary>
	[Menubar]
	[RightShutter]
	[Basement]
	public class Fresco : GridBag
	{
		private ContainerCell _RightCell;
		private RightDivider _RightDivider;
		private ContainerCell _BasementCell;
		private DownDivider _BasementDivider;

		public Fresco()
		{
			MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			_RightCell = (ContainerCell)WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
			_RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
			// Divided after the right panel, so the basement sits left of that panel rather than
			// under it. It takes a third of the remaining centre height.
			_BasementCell = (ContainerCell)WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
			// The divider comes from the workspace's bottom edge, above the basement just carved.
			_BasementDivider = (DownDivider)WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
		}

		public ContainerCell RightCell {get {return _RightCell;}}
		public RightDivider RightDivider {get {return _RightDivider;}}
		public ContainerCell BasementCell {get {return _BasementCell;}}
		public DownDivider BasementDivider {get {return _BasementDivider;}}
	}
}
