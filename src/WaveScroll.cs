/*
 * Lays out a workspace with a left column split into top and bottom parts, a right cell matched to
 * the left column's width and a basement along the bottom, each with a divider, and exposes the
 * parts read-only.
 */
using System.Windows.Forms;

namespace quavono
{
	[LeftShutter]
	[RightShutter]
	[LeftShutterDivided]
	[BasementAttribute]
	public class WaveScroll : GridBag
	{
		private ContainerCell _TopLeftCell;
		private ContainerCell _BottomLeftCell;
		private ContainerCell _RightCell;
		private LeftDivider _LeftDivider;
		private RightDivider _RightDivider;
		private UpDownDivider _UpDownDivider;
		private ContainerCell _BasementCell;
		private DownDivider _BasementDivider;

		public WaveScroll()
		{
			// The left column is divided first because both the bottom-left cell and the right
			// cell's width depend on it.
			this._TopLeftCell = (ContainerCell) this.WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
			this._LeftDivider = (LeftDivider) this.WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			this._BottomLeftCell = (ContainerCell) this._TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft);
			// The up-down divider is cut from the top side of BottomLeftCell, not from
			// TopLeftCell.
			this._UpDownDivider = (UpDownDivider) this._BottomLeftCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Top);

			// The right cell's width is copied from the left column's width at this moment and
			// does not track later changes.
			this._RightCell = (ContainerCell) this.WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, this._TopLeftCell.Bounds.Width);
			this._RightDivider = (RightDivider) this.WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);

			// This needs both LeftDivider and UpDownDivider to be created already.
			this._LeftDivider.ArrowGuide.SetGuidingDivider(this._UpDownDivider);

			// The basement is divided off the workspace only after both side columns exist.
			this._BasementCell = (ContainerCell) this.WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
			this._BasementDivider = (DownDivider) this.WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
		}
		
		
		public ContainerCell TopLeftCell
		{
			get{ return this._TopLeftCell; }
		}

		public ContainerCell BottomLeftCell
		{
			get{ return this._BottomLeftCell; }
		}

		public ContainerCell RightCell
		{
			get{ return this._RightCell; }
		}

		public LeftDivider LeftDivider
		{
			get{ return this._LeftDivider; }
		}

		public UpDownDivider UpDownDivider
		{
			get{ return this._UpDownDivider; }
		}

		public RightDivider RightDivider
		{
			get{ return this._RightDivider; }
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
