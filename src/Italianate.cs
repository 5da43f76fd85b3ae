/*
 * Builds a menubar, two toolbar strips, a left column split into top and bottom cells, and an
 * undivided right column. It calls Divide on the inherited WorkspaceCell and on the left cells,
 * storing each part in a field with a read-only getter. The left divider's ArrowGuide is linked
 * last to the up-down divider within the left column.
 */
namespace quavono {
	
	/// <summary> This class is also known as - Tuscan Style</summary>
	[Menubar][Toolbar][DualToolbar] [LeftShutter][LeftShutterDivided][RightShutter]
	public class Italianate : GridBag {
		private ContainerCell _TopLeftCell, _BottomLeftCell, _RightCell;
		private LeftDivider _LeftDivider;
		private RightDivider _RightDivider;
		private UpDownDivider _UpDownDivider;
		private ContainerCell _ToolbarCell;
		private UpDivider _ToolbarDivider;
		private ContainerCell _Toolbar2Cell;
		private UpDivider _Toolbar2Divider;
		
		public Italianate() {
			MenubarCell = (ContainerCell) WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			
			// Each toolbar uses the TackleBox height, and its divider is marked not draggable
			// immediately.
			_ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
			_ToolbarDivider.IsDraggable = false;
			_Toolbar2Cell = (ContainerCell) WorkspaceCell.Divide("Toolbar2", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_Toolbar2Divider = (UpDivider) WorkspaceCell.Divide("Toolbar2Divider", typeof(UpDivider), CellSide.Top);
			_Toolbar2Divider.IsDraggable = false;
			
			// The left column takes OneThird with hard width and height. Its bottom cell then
			// takes TwoThirds with soft height, and the up-down divider comes from the bottom
			// cell's top side.
			_TopLeftCell = (ContainerCell) WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
			_LeftDivider = (LeftDivider) WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			_BottomLeftCell = (ContainerCell) _TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft);
			_UpDownDivider = (UpDownDivider) _BottomLeftCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Top);
			// The right width comes from _TopLeftCell.Bounds.Width, so this call must follow the
			// left split; a left column 320 wide yields a right column requested at 320.
			_RightCell = (ContainerCell) WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, _TopLeftCell.Bounds.Width);
			_RightDivider = (RightDivider) WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
			
			// Both dividers must exist before the link is made.
			_LeftDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
		}
		
		/// <summary>
		/// Fields are assigned only in the constructor, so the getters return those same instances.
		/// </summary>
		public ContainerCell TopLeftCell {
			get { return _TopLeftCell; }
		}
		public ContainerCell BottomLeftCell {
			get { return _BottomLeftCell; }
		}
		public ContainerCell RightCell {
			get { return _RightCell; }
		}
		public LeftDivider LeftDivider {
			get { return _LeftDivider; }
		}
		public UpDownDivider UpDownDivider {
			get { return _UpDownDivider; }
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
