/*
 * Builds a menubar, two toolbar strips, a right column split into top and bottom, and a left
 * column split the other way at the right column's width. It calls Divide on the inherited
 * WorkspaceCell and on returned cells, keeping each result in a field with a read-only getter.
 * Each column divider's ArrowGuide is finally linked to that column's up-down divider, so the
 * construction order matters.
 */
namespace quavono {
	
	/// <summary> This class is also known as - French Music</summary>
	[Toolbar][DualToolbar][Menubar] [LeftShutter][LeftShutterDivided][RightShutter][RightShutterDivided]
	public class Jamb : GridBag {
		private ContainerCell _TopRightCell, _BottomRightCell;
		private RightDivider _RightDivider;
		private UpDownDivider _RightUpDownDivider;
		private LeftDivider _LeftDivider;
		private ContainerCell _TopLeftCell, _BottomLeftCell;
		private UpDownDivider _LeftUpDownDivider;
		private ContainerCell _ToolbarCell;
		private UpDivider _ToolbarDivider;
		private ContainerCell _Toolbar2Cell;
		private UpDivider _Toolbar2Divider;
		
		public Jamb() {
			MenubarCell = (ContainerCell) WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			
			// The two toolbar strips are split off the top after the menubar; each divider is set
			// not draggable as soon as it exists.
			_ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
			_ToolbarDivider.IsDraggable = false;
			_Toolbar2Cell = (ContainerCell) WorkspaceCell.Divide("Toolbar2", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_Toolbar2Divider = (UpDivider) WorkspaceCell.Divide("Toolbar2Divider", typeof(UpDivider), CellSide.Top);
			_Toolbar2Divider.IsDraggable = false;
			
			_TopRightCell = (ContainerCell) WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
			_RightDivider = (RightDivider) WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
			// The right bottom cell takes OneThird of the top right cell with hard width and
			// height, and its divider is cut from the same Bottom side.
			_BottomRightCell = (ContainerCell) _TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
			_RightUpDownDivider = (UpDownDivider) _TopRightCell.Divide("RightUpDownDivider", typeof(UpDownDivider), CellSide.Bottom);
			
			// This reads _TopRightCell.Bounds.Width, so the right column must already be built; a
			// right column 300 wide makes the left column requested at 300, passed once as a
			// value.
			_TopLeftCell = (ContainerCell) WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, _TopRightCell.Bounds.Width, WidthHardness.Hard, HeightHardness.Hard);
			_LeftDivider = (LeftDivider) WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			// On the left, the bottom cell instead takes TwoThirds with soft height, and the
			// up-down divider is cut from the bottom cell's Top side.
			_BottomLeftCell = (ContainerCell) _TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft);
			_LeftUpDownDivider = (UpDownDivider) _BottomLeftCell.Divide("LeftUpDownDivider", typeof(UpDownDivider), CellSide.Top);
			
			// Both pairs are linked only after all four dividers have been created.
			_RightDivider.ArrowGuide.SetGuidingDivider(_RightUpDownDivider);
			_LeftDivider.ArrowGuide.SetGuidingDivider(_LeftUpDownDivider);
		}
		
		/// <summary>
		/// Fields are set only in the constructor; each getter returns that instance.
		/// </summary>
		public ContainerCell TopRightCell {
			get { return _TopRightCell; }
		}
		public ContainerCell BottomRightCell {
			get { return _BottomRightCell; }
		}
		public RightDivider RightDivider {
			get { return _RightDivider; }
		}
		public UpDownDivider RightUpDownDivider {
			get { return _RightUpDownDivider; }
		}
		public LeftDivider LeftDivider {
			get { return _LeftDivider; }
		}
		public ContainerCell TopLeftCell {
			get { return _TopLeftCell; }
		}
		public ContainerCell BottomLeftCell {
			get { return _BottomLeftCell; }
		}
		public UpDownDivider LeftUpDownDivider {
			get { return _LeftUpDownDivider; }
		}
		public ContainerCell ToolbarCell {
			get { return _ToolbarCell; }
		}
		public UpDivider ToolbarDivider {
			get { return _ToolbarDivider; }
		}
		public ContainerCell Toolbar2Cell {
			get { return _Toolbar2Cell; }
		}
		public UpDivider Toolbar2Divider {
			get { return _Toolbar2Divider; }
		}
	}
}
