/*
 * Builds a menubar, two toolbar strips and undivided left and right columns by calling Divide on
 * the inherited WorkspaceCell. Each part is kept in a field behind a read-only getter. The right
 * column is requested at the left column's width, and no ArrowGuide is linked.
 */
namespace quavono {
	
	/// <summary> This class is also known as - No Style</summary>
	[LeftShutter][RightShutter][Toolbar][DualToolbar][Menubar]
	public class IonicOrder : GridBag {
		private ContainerCell _LeftCell, _RightCell;
		private LeftDivider _LeftDivider;
		private RightDivider _RightDivider;
		private ContainerCell _ToolbarCell;
		private UpDivider _ToolbarDivider;
		private ContainerCell _Toolbar2Cell;
		private UpDivider _Toolbar2Divider;
		
		public IonicOrder() {
			MenubarCell = (ContainerCell) WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			
			// Both toolbar dividers have IsDraggable set to false right after they are split off.
			_ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
			_ToolbarDivider.IsDraggable = false;
			_Toolbar2Cell = (ContainerCell) WorkspaceCell.Divide("Toolbar2", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_Toolbar2Divider = (UpDivider) WorkspaceCell.Divide("Toolbar2Divider", typeof(UpDivider), CellSide.Top);
			_Toolbar2Divider.IsDraggable = false;
			
			_LeftCell = (ContainerCell) WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
			_LeftDivider = (LeftDivider) WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			// The width is read from _LeftCell.Bounds.Width, so the left column must be created
			// first; a left cell 250 wide gives a right column requested at 250.
			_RightCell = (ContainerCell) WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, _LeftCell.Bounds.Width);
			_RightDivider = (RightDivider) WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
		}
		
		/// <summary>
		/// Each getter returns the instance stored by the constructor, which is its only
		/// assignment.
		/// </summary>
		public ContainerCell LeftCell {
			get { return _LeftCell; }
		}
		public LeftDivider LeftDivider {
			get { return _LeftDivider; }
		}
		public ContainerCell RightCell {
			get { return _RightCell; }
		}
		public RightDivider RightDivider {
			get { return _RightDivider; }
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
