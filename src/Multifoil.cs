/*
 * Builds a layout in the constructor by dividing the inherited WorkspaceCell step by step. Top
 * strips come first, then a left column split into upper and lower cells, then an undivided right
 * cell sized from the left column's width. The left divider is linked to the column's up-down
 * divider. A left palette cell comes next, and last a basement cell and its divider on the bottom.
 * Each result is cast, stored in a field and exposed by a read-only property.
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
	public class Multifoil : GridBag
	{
		/// <summary>
		/// Left column cells, the right cell and the dividers between them.
		/// </summary>
		private ContainerCell _TopLeftCell;
		private ContainerCell _BottomLeftCell;
		private ContainerCell _RightCell;
		private LeftDivider _LeftDivider;
		private RightDivider _RightDivider;
		private UpDownDivider _UpDownDivider;

		/// <summary>
		/// Basement cell and the divider divided off with it on the bottom.
		/// </summary>
		private ContainerCell _BasementCell;
		private DownDivider _BasementDivider;

		public Multifoil()
		{
			// MenubarCell is inherited from GridBag; its height comes from the default menu style
			// registry.
			MenubarCell = (ContainerCell) WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			_ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
			// Only this divider is set non-draggable.
			_ToolbarDivider.IsDraggable = false;

			_TopLeftCell = (ContainerCell) WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
			_LeftDivider = (LeftDivider) WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			// Cut from _TopLeftCell, so that field must be set first.
			_BottomLeftCell = (ContainerCell) _TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft);
			_UpDownDivider = (UpDownDivider) _BottomLeftCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Top);

			// The width is read once: a left column of 300 gives a right cell requested at 300,
			// and later resizes are not followed.
			_RightCell = (ContainerCell) WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, _TopLeftCell.Bounds.Width);
			_RightDivider = (RightDivider) WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);

			// Needs both dividers built; the right divider gets no guide.
			_LeftDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);

			// The palette's size reuses the toolbar height.
			_PaletteLeftCell = (ContainerCell) WorkspaceCell.Divide("PaletteLeftCell", typeof(ContainerCell), CellSide.Left, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);

			// The basement asks for one third on the bottom and is divided after the columns and
			// palette.
			_BasementCell = (ContainerCell) WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
			_BasementDivider = (DownDivider) WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
		}

		public ContainerCell TopLeftCell { get { return _TopLeftCell; }}
		public ContainerCell BottomLeftCell { get { return _BottomLeftCell; }}
		public ContainerCell RightCell { get { return _RightCell; }}
		public LeftDivider LeftDivider { get { return _LeftDivider; } }
		public UpDownDivider UpDownDivider { get { return _UpDownDivider; } }
		public RightDivider RightDivider { get { return _RightDivider; } }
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
