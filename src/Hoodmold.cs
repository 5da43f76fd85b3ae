/*
 * Builds a menubar, two toolbar strips and a right column split into top and bottom cells. It
 * calls Divide on the inherited WorkspaceCell and on the top right cell, keeping each result in a
 * field behind a read-only getter. The right divider's ArrowGuide is linked last to the column's
 * up-down divider.
 */
namespace quavono {
	
	/// <summary> This class is also known as - Democracy Plain</summary>
	[Menubar][RightShutter][RightShutterDivided][Toolbar][DualToolbar]
	public class Hoodmold : GridBag {
		private ContainerCell _TopRightCell, _BottomRightCell;
		private RightDivider _RightDivider;
		private UpDownDivider _UpDownDivider;
		private ContainerCell _ToolbarCell;
		private UpDivider _ToolbarDivider;
		private ContainerCell _Toolbar2Cell;
		private UpDivider _Toolbar2Divider;
		
		public Hoodmold() {
			MenubarCell = (ContainerCell) WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			
			// Both toolbar strips use the TackleBox toolbar height, and their dividers are set not
			// draggable as soon as each is created.
			_ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
			_ToolbarDivider.IsDraggable = false;
			_Toolbar2Cell = (ContainerCell) WorkspaceCell.Divide("Toolbar2", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_Toolbar2Divider = (UpDivider) WorkspaceCell.Divide("Toolbar2Divider", typeof(UpDivider), CellSide.Top);
			_Toolbar2Divider.IsDraggable = false;
			
			_TopRightCell = (ContainerCell) WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
			_RightDivider = (RightDivider) WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
			// The bottom cell takes OneHalf of the top right cell with hard width and height, and
			// the up-down divider is then cut from that same Bottom side.
			_BottomRightCell = (ContainerCell) _TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneHalf, WidthHardness.Hard, HeightHardness.Hard);
			_UpDownDivider = (UpDownDivider) _TopRightCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Bottom);
			
			// Linking needs both dividers already created, so it stays after the column splits.
			_RightDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
		}
		
		/// <summary>
		/// Fields are set only in the constructor, so each getter returns the same instance every
		/// time.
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
		public UpDownDivider UpDownDivider {
			get { return _UpDownDivider; }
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
