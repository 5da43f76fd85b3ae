/*
 * Mirrors the split-right layout on the left side, building everything in the constructor. It
 * divides a menubar strip off the workspace, then a left panel one third wide with hard width and
 * height, which is split into a top cell and a bottom cell. It then adds a right panel as wide as
 * the left one and a basement one third high. The left divider's arrow guide is pointed at the
 * divider between the two left cells, and the properties hand out cells and dividers read-only.
 */
namespace quavono
{
	/// <summary>
	/// A menubar, a left panel split into a top and a bottom cell, a plain right panel, and a
	/// basement under the centre.
	/// </summary>
	[Menubar]
	[LeftShutter]
	[LeftShutterDivided]
	[RightShutter]
	[Basement]
	public class Gargoyle : GridBag
	{
		private ContainerCell _TopLeftCell;
		private ContainerCell _BottomLeftCell;
		private LeftDivider _LeftDivider;
		private UpDownDivider _UpDownDivider;
		private ContainerCell _RightCell;
		private RightDivider _RightDivider;
		private ContainerCell _BasementCell;
		private DownDivider _BasementDivider;

		public Gargoyle()
		{
			MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			_TopLeftCell = (ContainerCell)WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
			_LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			// Unlike the right-hand split layout, the bottom cell takes two thirds with a soft
			// height. The up-down divider is then split from the top of this bottom cell rather
			// than from the bottom of the top cell.
			_BottomLeftCell = (ContainerCell)_TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft);
			_UpDownDivider = (UpDownDivider)_BottomLeftCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Top);
			// The right panel starts at the left panel's width, so the left one is divided first.
			_RightCell = (ContainerCell)WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, _TopLeftCell.Bounds.Width);
			_RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
			// This runs once both dividers exist; it is the only step in this constructor that
			// ties two dividers together.
			_LeftDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
			_BasementCell = (ContainerCell)WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
			_BasementDivider = (DownDivider)WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
		}

		public ContainerCell TopLeftCell {get {return _TopLeftCell;}}
		public ContainerCell BottomLeftCell {get {return _BottomLeftCell;}}
		public LeftDivider LeftDivider {get {return _LeftDivider;}}
		public UpDownDivider UpDownDivider {get {return _UpDownDivider;}}
		public ContainerCell RightCell {get {return _RightCell;}}
		public RightDivider RightDivider {get {return _RightDivider;}}
		public ContainerCell BasementCell {get {return _BasementCell;}}
		public DownDivider BasementDivider {get {return _BasementDivider;}}
	}
}
