/*
 * Builds the fullest layout here in the constructor by calling Divide on the inherited
 * WorkspaceCell and on cells it returns. Top strips come first, then a right column split into
 * upper and lower cells, then a left column sized from the right column's width and split as well.
 * Each side divider is then linked to its column's up-down divider, a left palette cell follows,
 * and a bottom basement with its divider comes last. Each result is cast to the type passed to
 * Divide, stored in a field and exposed through a read-only property.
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
	[LeftShutterDivided()]
	[RightShutterDivided()]
	public class Narthex : GridBag
	{
		/// <summary>
		/// Right column: upper cell, the lower cell cut from it, and two dividers.
		/// </summary>
		private ContainerCell _TopRightCell;
		private ContainerCell _BottomRightCell;
		private RightDivider _RightDivider;
		private UpDownDivider _RightUpDownDivider;

		/// <summary>
		/// Left column, split too and sized after the right column.
		/// </summary>
		private LeftDivider _LeftDivider;
		private ContainerCell _TopLeftCell;
		private ContainerCell _BottomLeftCell;
		private UpDownDivider _LeftUpDownDivider;

		/// <summary>
		/// Basement cell and the divider divided off with it on the bottom.
		/// </summary>
		private ContainerCell _BasementCell;
		private DownDivider _BasementDivider;

		public Narthex()
		{
			// MenubarCell is declared in GridBag, not here; its height comes from the default menu
			// style registry.
			MenubarCell = (ContainerCell) WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			_ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
			// Only the toolbar divider is made non-draggable.
			_ToolbarDivider.IsDraggable = false;

			_TopRightCell = (ContainerCell) WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
			_RightDivider = (RightDivider) WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
			// Split from _TopRightCell, so that field must be assigned first.
			_BottomRightCell = (ContainerCell) _TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
			_RightUpDownDivider = (UpDownDivider) _TopRightCell.Divide("RightUpDownDivider", typeof(UpDownDivider), CellSide.Bottom);

			// The width is read once: if the right column reports 300, the left column is
			// requested at 300, and later right-column changes are not followed.
			_TopLeftCell = (ContainerCell) WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, _TopRightCell.Bounds.Width, WidthHardness.Hard, HeightHardness.Hard);
			_LeftDivider = (LeftDivider) WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			_BottomLeftCell = (ContainerCell) _TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft);
			// Comes from the top of the lower cell, whereas the right divider comes from the
			// bottom of the upper cell.
			_LeftUpDownDivider = (UpDownDivider) _BottomLeftCell.Divide("LeftUpDownDivider", typeof(UpDownDivider), CellSide.Top);

			// Each link needs both of its dividers, so linking follows all four column splits.
			_RightDivider.ArrowGuide.SetGuidingDivider(_RightUpDownDivider);
			_LeftDivider.ArrowGuide.SetGuidingDivider(_LeftUpDownDivider);


			// The palette's size reuses the toolbar height.
			_PaletteLeftCell = (ContainerCell) WorkspaceCell.Divide("PaletteLeftCell", typeof(ContainerCell), CellSide.Left, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);

			// The basement asks for one third on the bottom, divided after the columns and
			// palette.
			_BasementCell = (ContainerCell) WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
			_BasementDivider = (DownDivider) WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
		}

		public ContainerCell TopRightCell { get { return _TopRightCell; }}
		public ContainerCell BottomRightCell { get { return _BottomRightCell; }}
		public RightDivider RightDivider { get { return _RightDivider; } }
		public UpDownDivider RightUpDownDivider { get { return _RightUpDownDivider; } }

		public LeftDivider LeftDivider { get { return _LeftDivider; } }
		public ContainerCell TopLeftCell { get { return _TopLeftCell; } }
		public ContainerCell BottomLeftCell { get { return _BottomLeftCell; } }
		public UpDownDivider LeftUpDownDivider { get { return _LeftUpDownDivider; } }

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
