/*
 * Lays out a menubar strip above the workspace, with a basement taking the bottom third and a down
 * divider above it. Both are cut from WorkspaceCell in the order shown.
 */
namespace quavono
{
	/// <summary>
	/// A menubar above the workspace and a basement across its full width.
	/// </summary>
	[Menubar]
	[Basement]
	public class Foil : GridBag
	{
		private ContainerCell _BasementCell;
		private DownDivider _BasementDivider;

		public Foil()
		{
			MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			// No side panel has been carved yet, so the basement spans the full width under the
			// menubar.
			_BasementCell = (ContainerCell)WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
			_BasementDivider = (DownDivider)WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
		}

		public ContainerCell BasementCell {get {return _BasementCell;}}
		public DownDivider BasementDivider {get {return _BasementDivider;}}
	}
}
