/*
 * Builds a two-sided layout in which the right and left columns are each split into top and bottom
 * parts by an up-down divider, plus a basement along the bottom, and exposes every part read-only.
 * The right column is built first, and its width sets the left column's starting width. Each side
 * divider is then tied to the up-down divider on its own side.
 */
using System.Windows.Forms;

namespace quavono
{
	[RightShutterDivided]
	[LeftShutterDivided]
	[BasementAttribute]
	[RightShutter]
	[LeftShutter]
	public class Zinc : GridBag
	{
		private ContainerCell _TopRightCell;
		private ContainerCell _BottomRightCell;
		private RightDivider _RightDivider;
		private UpDownDivider _RightUpDownDivider;

		private LeftDivider _LeftDivider;
		private ContainerCell _TopLeftCell;
		private ContainerCell _BottomLeftCell;
		private UpDownDivider _LeftUpDownDivider;

		private ContainerCell _BasementCell;
		private DownDivider _BasementDivider;

		public Zinc()
		{
			this._TopRightCell = (ContainerCell) this.WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
			this._RightDivider = (RightDivider) this.WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
			// The bottom-right part takes a third of TopRightCell and is hard in both directions;
			// its divider is cut from TopRightCell's bottom side.
			this._BottomRightCell = (ContainerCell) this._TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
			this._RightUpDownDivider = (UpDownDivider) this._TopRightCell.Divide("RightUpDownDivider", typeof(UpDownDivider), CellSide.Bottom);
			
			// The width is copied from TopRightCell, so this line must come after that cell is
			// created.
			this._TopLeftCell = (ContainerCell) this.WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, this._TopRightCell.Bounds.Width, WidthHardness.Hard, HeightHardness.Hard);
			this._LeftDivider = (LeftDivider) this.WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);			
			// On the left the split is reversed: BottomLeftCell takes two thirds, and its divider
			// is cut from BottomLeftCell's top side.
			this._BottomLeftCell = (ContainerCell) this._TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft);
			this._LeftUpDownDivider = (UpDownDivider) this._BottomLeftCell.Divide("LeftUpDownDivider", typeof(UpDownDivider), CellSide.Top);
		
			// Each call pairs a side divider with the up-down divider on the same side, so all
			// four dividers must exist first.
			this._RightDivider.ArrowGuide.SetGuidingDivider(this._RightUpDownDivider);
			this._LeftDivider.ArrowGuide.SetGuidingDivider(this._LeftUpDownDivider);

			// The basement is divided from the workspace last, after both side columns.
			this._BasementCell = (ContainerCell) this.WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
			this._BasementDivider = (DownDivider) this.WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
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

		public UpDownDivider RightUpDownDivider
		{
			get{ return this._RightUpDownDivider; }
		}

		public LeftDivider LeftDivider
		{
			get{ return this._LeftDivider; }
		}

		public ContainerCell TopLeftCell
		{
			get{ return this._TopLeftCell; }
		}

		public ContainerCell BottomLeftCell
		{
			get{ return this._BottomLeftCell; }
		}

		public UpDownDivider LeftUpDownDivider
		{
			get{ return this._LeftUpDownDivider; }
		}

		public ContainerCell BasementCell
		{
			get{ return this._BasementCell; }
		}

		public DownDivider BasementDivider
		{
			get{ return this._BasementDivider; }
		}
	}
}
