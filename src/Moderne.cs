/*
 * Builds a layout in the constructor by dividing the inherited WorkspaceCell: top strips first,
 * then a left column split into upper and lower cells, then an undivided right cell sized from the
 * left column's width. Only the left divider is linked to an up-down divider, and a right palette
 * cell is divided off last. Each returned cell or divider is cast, stored in a field and exposed
 * through a read-only property.
 */
using System.Windows.Forms;

namespace quavono
{
	[MenubarAttribute()]
	[Toolbar()]
	[PaletteRight()]
	[LeftShutter()]
	[LeftShutterDivided()]
	[RightShutter()]
	public class Moderne : GridBag
	{
		/// <summary>
		/// Left column cells, the single right cell and their dividers.
		/// </summary>
		private ContainerCell _TopLeftCell;
		private ContainerCell _BottomLeftCell;
		private ContainerCell _RightCell;
		private LeftDivider _LeftDivider;
		private RightDivider _RightDivider;
		private UpDownDivider _UpDownDivider;

		public Moderne()
		{
			// MenubarCell is a GridBag member; its height comes from the default menu style
			// registry.
			MenubarCell = (ContainerCell) WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			_ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
			// Only the toolbar divider is made non-draggable.
			_ToolbarDivider.IsDraggable = false;

			_TopLeftCell = (ContainerCell) WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
			_LeftDivider = (LeftDivider) WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			// The lower cell is split from _TopLeftCell, so that field must be set first.
			_BottomLeftCell = (ContainerCell) _TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft);
			_UpDownDivider = (UpDownDivider) _BottomLeftCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Top);

			// The width is read once, so the left column must exist first; a left width of 300
			// requests a right cell of 300.
			_RightCell = (ContainerCell) WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, _TopLeftCell.Bounds.Width);
			_RightDivider = (RightDivider) WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);

			// Both dividers exist by now; the right divider gets no guide, as its column is
			// undivided.
			_LeftDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);

			// The palette's size reuses the toolbar height.
			_PaletteRightCell = (ContainerCell) WorkspaceCell.Divide("PaletteRightCell", typeof(ContainerCell), CellSide.Right, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);
		}

		public ContainerCell TopLeftCell { get { return _TopLeftCell; } }
		public ContainerCell BottomLeftCell { get { return _BottomLeftCell; } }
		public ContainerCell RightCell { get { return _RightCell; } }
		public LeftDivider LeftDivider { get { return _LeftDivider; } }
		public UpDownDivider UpDownDivider { get { return _UpDownDivider; } }
		public RightDivider RightDivider { get { return _RightDivider; } }

		private ContainerCell _ToolbarCell;
		public ContainerCell ToolbarCell { get { return _ToolbarCell; } }
		private UpDivider _ToolbarDivider;
		public UpDivider ToolbarDivider { get { return _ToolbarDivider; } }

		private ContainerCell _PaletteRightCell;
		public ContainerCell PaletteRightCell { get { return _PaletteRightCell; } }
	}
}
