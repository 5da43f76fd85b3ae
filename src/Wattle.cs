/*
 * Divides the workspace into a menubar, a toolbar with its divider, a right column split into top
 * and bottom, a left cell with its divider and a left palette cell, then exposes each piece
 * read-only. The order of the Divide calls matters: later cells read the size of earlier ones, and
 * the divider guide needs both dividers to exist.
 */
using System.Windows.Forms;

namespace quavono
{
	[LeftShutter]
	[PaletteLeft]
	[Toolbar]
	[MenubarAttribute]
	[RightShutter]
	[RightShutterDivided]
	public class Wattle : GridBag
	{
		private ContainerCell _TopRightCell;
		private ContainerCell _BottomRightCell;
		private RightDivider _RightDivider;
		private UpDownDivider _UpDownDivider;
		private ContainerCell _LeftCell;
		private LeftDivider _LeftDivider;
		private ContainerCell _ToolbarCell;
		private UpDivider _ToolbarDivider;
		private ContainerCell _PaletteLeftCell;

		public Wattle()
		{
			this.MenubarCell = (ContainerCell) this.WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			
			this._ToolbarCell = (ContainerCell) this.WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			this._ToolbarDivider = (UpDivider) this.WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
			// The toolbar divider is fixed and cannot be dragged.
			this._ToolbarDivider.IsDraggable = false;

			this._TopRightCell = (ContainerCell) this.WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
			this._RightDivider = (RightDivider) this.WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
			// BottomRightCell is cut from TopRightCell rather than from the workspace, so
			// TopRightCell must exist first.
			this._BottomRightCell = (ContainerCell) this._TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
			this._UpDownDivider = (UpDownDivider) this._TopRightCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Bottom);

			// The width is read from TopRightCell once, so the left cell starts as wide as the
			// right one. It is a copied number and does not follow later changes.
			this._LeftCell = (ContainerCell) this.WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, this._TopRightCell.Bounds.Width);
			this._LeftDivider = (LeftDivider) this.WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);

			// ability to drag up and down dot to resize
			this._RightDivider.ArrowGuide.SetGuidingDivider(this._UpDownDivider);

			// Divided last, after the left divider, and sized with the toolbar height constant.
			this._PaletteLeftCell = (ContainerCell) this.WorkspaceCell.Divide("PaletteLeftCell", typeof(ContainerCell), CellSide.Left, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);					
		}
	
		public ContainerCell TopRightCell
		{
			get{ return this._TopRightCell; }
		}
 
		public ContainerCell BottomRightCell
		{
			get{ return this._BottomRightCell; }
		}

		public RightDivider RightDivider
		{
			get{ return this._RightDivider; }
		}

		public UpDownDivider UpDownDivider
		{
			get{ return this._UpDownDivider; }
		}

		public ContainerCell LeftCell
		{
			get{ return this._LeftCell; }
		}

		public LeftDivider LeftDivider
		{
			get{ return this._LeftDivider; }
		}

		public ContainerCell ToolbarCell
		{
			get{ return this._ToolbarCell; }
		}

		public UpDivider ToolbarDivider
		{
			get{ return this._ToolbarDivider; }
		}

		public ContainerCell PaletteLeftCell
		{
			get{ return this._PaletteLeftCell; }
		}
	}
}
