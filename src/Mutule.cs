/*
 * Builds a layout in the constructor by dividing the inherited WorkspaceCell: top strips first,
 * then a right column split into upper and lower cells, then an undivided left cell sized from the
 * right column's width. The right divider is linked to the column's up-down divider, then a left
 * palette cell and finally a bottom basement with its divider are divided off. Each result is
 * cast, stored in a field and exposed by a read-only property.
 */
using System.Windows.Forms;

namespace quavono
{
	[MenubarAttribute()]
	[LeftShutter()]
	[Toolbar()]
	[PaletteLeft()]
	[BasementAttribute()]
	[RightShutter()]
	[RightShutterDivided()]
	public class Mutule : GridBag
	{
		/// <summary>
		/// Right column: upper and lower cells with their dividers.
		/// </summary>
		private ContainerCell _TopRightCell;
		private ContainerCell _BottomRightCell;
		private RightDivider _RightDivider;
		private UpDownDivider _UpDownDivider;

		/// <summary>
		/// Undivided left cell and its divider.
		/// </summary>
		private ContainerCell _LeftCell;
		private LeftDivider _LeftDivider;

		/// <summary>
		/// Basement cell and its bottom divider.
		/// </summary>
		private ContainerCell _BasementCell;
		private DownDivider _BasementDivider;

		public Mutule()
		{
			// MenubarCell comes from GridBag; its height from the default menu style registry.
			MenubarCell = (ContainerCell) WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			_ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
			// The toolbar divider is the only one set non-draggable.
			_ToolbarDivider.IsDraggable = false;

			_TopRightCell = (ContainerCell) WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
			_RightDivider = (RightDivider) WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
			// Split from _TopRightCell, so that field must already be set.
			_BottomRightCell = (ContainerCell) _TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
			_UpDownDivider = (UpDownDivider) _TopRightCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Bottom);

			// The width is read once: a right column of 300 gives a left cell requested at 300.
			_LeftCell = (ContainerCell) WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, _TopRightCell.Bounds.Width);
			_LeftDivider = (LeftDivider) WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);

			// Requires both dividers; the undivided left side gets no guide.
			_RightDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);

			// The palette's size reuses the toolbar height.
			_PaletteLeftCell = (ContainerCell) WorkspaceCell.Divide("PaletteLeftCell", typeof(ContainerCell), CellSide.Left, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);

			// The basement takes one third on the bottom, after the side cells.
			_BasementCell = (ContainerCell) WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
			_BasementDivider = (DownDivider) WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
		}

		public ContainerCell TopRightCell { get { return _TopRightCell; } }
		public ContainerCell BottomRightCell { get { return _BottomRightCell; } }
		public RightDivider RightDivider { get { return _RightDivider; } }
		public UpDownDivider UpDownDivider { get { return _UpDownDivider; } }

		public ContainerCell LeftCell { get { return _LeftCell; } }
		public LeftDivider LeftDivider { get { return _LeftDivider; } }
		public ContainerCell BasementCell { get { return _BasementCell; } }
		public DownDivider BasementDivider { get { return _BasementDivider; } }

		private ContainerCell _ToolbarCell;
		public ContainerCell ToolbarCell { get { return _ToolbarCell; } }
		private UpDivider _ToolbarDivider;
		public UpDivider ToolbarDivider { get { return _ToolbarDivider; } }

		private ContainerCell _PaletteLeftCell;
		public ContainerCell PaletteLeftCell { get { return _PaletteLeftCell; } }
	}
}
