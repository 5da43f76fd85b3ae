/*
 * Builds a fixed cell layout in the constructor by dividing the workspace cell one piece at a
 * time. The pieces are a menubar strip on top, with its height taken from the default menu style,
 * a left panel one third wide, a right panel as wide as the left one, and a basement one third
 * high along the bottom. Each panel is followed by a divider split off on the same side. The
 * properties hand out the cells and dividers read-only.
 */
namespace quavono
{
	/// <summary>
	/// A menubar, plain left and right panels, and a basement under the centre.
	/// </summary>
	[Menubar]
	[LeftShutter]
	[RightShutter]
	[Basement]
	public class Gable : GridBag
	{
		private ContainerCell _LeftCell;
		private LeftDivider _LeftDivider;
		private ContainerCell _RightCell;
		private RightDivider _RightDivider;
		private ContainerCell _BasementCell;
		private DownDivider _BasementDivider;

		public Gable()
		{
			// MenubarCell is a GridBag member; each cast here throws if Divide returns a type
			// other than the one passed in.
			MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			_LeftCell = (ContainerCell)WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
			_LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			// The right panel starts at the left panel's width, so the left one is divided first.
			_RightCell = (ContainerCell)WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, _LeftCell.Bounds.Width);
			_RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
			_BasementCell = (ContainerCell)WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
			_BasementDivider = (DownDivider)WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
		}

		public ContainerCell LeftCell {get {return _LeftCell;}}
		public LeftDivider LeftDivider {get {return _LeftDivider;}}
		public ContainerCell RightCell {get {return _RightCell;}}
		public RightDivider RightDivider {get {return _RightDivider;}}
		public ContainerCell BasementCell {get {return _BasementCell;}}
		public DownDivider BasementDivider {get {return _BasementDivider;}}
	}
}
