/*
 * Lays out a workspace with a menubar strip across the top and a right column taking a third of
 * the rest. A right divider separates the column from the centre. Each part is cut from
 * WorkspaceCell in the constructor's order.
 */
namespace quavono
{
	/// <summary>
	/// A menubar above a single right panel.
	/// </summary>
	[Menubar]
	[RightShutter]
	public class Fireback : GridBag
	{
		private ContainerCell _RightCell;
		private RightDivider _RightDivider;

		public Fireback()
		{
			// Carved before the right column, so the column starts below the menubar instead of
			// beside it.
			MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			_RightCell = (ContainerCell)WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
			_RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
		}

		public ContainerCell RightCell {get {return _RightCell;}}
		public RightDivider RightDivider {get {return _RightDivider;}}
	}
}
