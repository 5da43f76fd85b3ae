/*
 * Builds a layout in the constructor through Divide calls on the inherited WorkspaceCell: top
 * strips first, then a right column split into upper and lower cells, then an undivided left cell
 * sized from the right column's width. The right divider alone is linked to an up-down divider,
 * and a palette cell is divided off on the right last. Results are cast, kept in fields and
 * exposed by read-only properties.
 */
using System.Windows.Forms;

namespace quavono
{
	[MenubarAttribute()]
	[LeftShutter()]
	[Toolbar()]
	[PaletteRight()]
	[RightShutter()]
	[RightShutterDivided()]
	public class Mosaic : GridBag
	{
		/// <summary>
		/// Right column: upper and lower cells and their dividers.
		/// </summary>
		private ContainerCell _TopRightCell;
		private ContainerCell _BottomRightCell;
		private RightDivider _RightDivider;
		private UpDownDivider _UpDownDivider;

		/// <summary>
		/// The left side is one cell with one divider.
		/// </summary>
		private ContainerCell _LeftCell;
		private LeftDivider _LeftDivider;

		public Mosaic()
		{
			// MenubarCell comes from GridBag; its height from the default menu style registry.
			MenubarCell = (ContainerCell) WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			_ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
			// Only the toolbar divider is marked non-draggable.
			_ToolbarDivider.IsDraggable = false;

			_TopRightCell = (ContainerCell) WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
			_RightDivider = (RightDivider) WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
			// Split from _TopRightCell, which must already be assigned.
			_BottomRightCell = (ContainerCell) _TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
			_UpDownDivider = (UpDownDivider) _TopRightCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Bottom);

			// The width is read once; a right column reporting 300 gives a left cell requested at
			// 300.
			_LeftCell = (ContainerCell) WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, _TopRightCell.Bounds.Width);
			_LeftDivider = (LeftDivider) WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);

			// Runs after both dividers exist; the undivided left side gets no guide.
			_RightDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);

			// The palette's size reuses the toolbar height.
			_PaletteRightCell = (ContainerCell) WorkspaceCell.Divide("PaletteRightCell", typeof(ContainerCell), CellSide.Right, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);
		}

		public ContainerCell TopRightCell { get { return _TopRightCell; } }
		public ContainerCell BottomRightCell { get { return _BottomRightCell; } }
		public RightDivider RightDivider { get { return _RightDivider; } }
		public UpDownDivider UpDownDivider { get { return _UpDownDivider; } }

		public ContainerCell LeftCell { get { return _LeftCell; } }
		public LeftDivider LeftDivider { get { return _LeftDivider; } }

		private ContainerCell _ToolbarCell;
		public ContainerCell ToolbarCell { get { return _ToolbarCell; } }
		private UpDivider _ToolbarDivider;
		public UpDivider ToolbarDivider { get { return _ToolbarDivider; } }

		private ContainerCell _PaletteRightCell;
		public ContainerCell PaletteRightCell { get { return _PaletteRightCell; } }
	}
}
