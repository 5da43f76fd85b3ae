/*
 * Builds the plainest layout here in the constructor: top strips from the inherited WorkspaceCell,
 * then a left cell, then a right cell sized from the left cell's width, then a left palette and a
 * bottom basement. Neither column is split and no divider gets a guide. Each Divide result is
 * cast, kept in a field and exposed through a read-only property.
 */
using System.Windows.Forms;

namespace quavono
{
	/// <summary>
	/// No ShutterDivided attribute is listed, and the constructor splits neither column.
	/// </summary>
	[MenubarAttribute()]
	[LeftShutter()]
	[Toolbar()]
	[PaletteLeft()]
	[BasementAttribute()]
	[RightShutter()]
	public class Muntin : GridBag
	{
		/// <summary>
		/// Undivided left and right cells with their dividers.
		/// </summary>
		private ContainerCell _LeftCell;
		private ContainerCell _RightCell;
		private LeftDivider _LeftDivider;
		private RightDivider _RightDivider;

		/// <summary>
		/// Basement cell and its bottom divider.
		/// </summary>
		private ContainerCell _BasementCell;
		private DownDivider _BasementDivider;

		public Muntin()
		{
			// MenubarCell is a GridBag member; its height comes from the default menu style
			// registry.
			MenubarCell = (ContainerCell) WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			_ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
			// Only the toolbar divider is made non-draggable.
			_ToolbarDivider.IsDraggable = false;

			// Called without hardness arguments, unlike the split cells in the other layouts.
			_LeftCell = (ContainerCell) WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
			_LeftDivider = (LeftDivider) WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);

			// The width is read once, so the left cell must exist first; a left width of 300
			// requests a right cell of 300.
			_RightCell = (ContainerCell) WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, _LeftCell.Bounds.Width);
			_RightDivider = (RightDivider) WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);

			// The palette's size reuses the toolbar height.
			_PaletteLeftCell = (ContainerCell) WorkspaceCell.Divide("PaletteLeftCell", typeof(ContainerCell), CellSide.Left, TackleBox.Sizes.ToolbarHeight,
				WidthHardness.Hard, HeightHardness.Soft);

			// Asks for one third on the bottom after all side cells are divided.
			_BasementCell = (ContainerCell) WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
			_BasementDivider = (DownDivider) WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
		}

		public ContainerCell LeftCell { get { return _LeftCell; } }
		public LeftDivider LeftDivider { get { return _LeftDivider; } }
		public ContainerCell RightCell { get { return _RightCell; } }
		public RightDivider RightDivider { get { return _RightDivider; } }

		public DownDivider BasementDivider { get { return _BasementDivider; } }
		public ContainerCell BasementCell { get { return _BasementCell; } }

		private ContainerCell _ToolbarCell;
		public ContainerCell ToolbarCell { get { return _ToolbarCell; } }
		private UpDivider _ToolbarDivider;
		public UpDivider ToolbarDivider { get { return _ToolbarDivider; } }

		private ContainerCell _PaletteLeftCell;
		public ContainerCell PaletteLeftCell { get { return _PaletteLeftCell; } }
	}
}
