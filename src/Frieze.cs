/*
 * Lays out a menubar, a right column split into top and bottom halves, and a basement under the
 * centre. The column is cut from the workspace first, then split within itself, and its divider is
 * tied to the split's up-down divider. The basement is carved last, so it only spans the remaining
 * centre.
 */
namespace quavono
{
	/// <summary>
	/// A menubar, a right panel split into a top and a bottom cell, and a basement under the centre.
	/// </summary>
	[Menubar]
	[RightShutter]
	[RightShutterDivided]
	[Basement]
	public class Frieze : GridBag
	{
		private ContainerCell _TopRightCell;
		private ContainerCell _BottomRightCell;
		private RightDivider _RightDivider;
		private UpDownDivider _UpDownDivider;
		private ContainerCell _BasementCell;
		private DownDivider _BasementDivider;

		public Frieze()
		{
			MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			_TopRightCell = (ContainerCell)WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
			_RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
			// Split from the top-right cell itself, with hard width and height, so the bottom half
			// and its divider stay within the column's width.
			_BottomRightCell = (ContainerCell)_TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneHalf, WidthHardness.Hard, HeightHardness.Hard);
			// Taken from the top cell's bottom edge, so the divider falls between the two halves.
			_UpDownDivider = (UpDownDivider)_TopRightCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Bottom);
			// The right divider guides from the column's own up-down divider.
			_RightDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
			// Carved after the right column, so the basement lies left of it under the centre.
			_BasementCell = (ContainerCell)WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
			_BasementDivider = (DownDivider)WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
		}

		public ContainerCell TopRightCell {get {return _TopRightCell;}}
		public ContainerCell BottomRightCell {get {return _BottomRightCell;}}
		public RightDivider RightDivider {get {return _RightDivider;}}
		public UpDownDivider UpDownDivider {get {return _UpDownDivider;}}
		public ContainerCell BasementCell {get {return _BasementCell;}}
		public DownDivider BasementDivider {get {return _BasementDivider;}}
	}
}
