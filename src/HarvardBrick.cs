/*
 * Lays out a menubar, two toolbar strips and a left column split into top and bottom cells. It
 * does this by calling Divide on the inherited WorkspaceCell and on the returned top left cell,
 * storing each part in a field exposed by a read-only getter. The left column's divider is linked
 * to the up-down divider inside that column, so both must exist first.
 */
namespace quavono {
	
	/// <summary> This class is also known as - Cape Cod Brick</summary>
	[Menubar][LeftShutter][LeftShutterDivided][Toolbar] [DualToolbar]
	public class HarvardBrick : GridBag {
		private ContainerCell _TopLeftCell, _BottomLeftCell;
		private LeftDivider _LeftDivider;
		private UpDownDivider _UpDownDivider;
		private ContainerCell _ToolbarCell;
		private UpDivider _ToolbarDivider;
		private ContainerCell _Toolbar2Cell;
		private UpDivider _Toolbar2Divider;
		
		public HarvardBrick() {
			MenubarCell = (ContainerCell) WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			
			// Each toolbar is given the fixed TackleBox height, and its divider has IsDraggable
			// set to false right after creation.
			_ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
			_ToolbarDivider.IsDraggable = false;
			_Toolbar2Cell = (ContainerCell) WorkspaceCell.Divide("Toolbar2", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_Toolbar2Divider = (UpDivider) WorkspaceCell.Divide("Toolbar2Divider", typeof(UpDivider), CellSide.Top);
			_Toolbar2Divider.IsDraggable = false;
			
			// Each cast throws an InvalidCastException if Divide returns an object of a type other
			// than the one requested.
			_TopLeftCell = (ContainerCell) WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
			_LeftDivider = (LeftDivider) WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			// The bottom cell takes OneHalf of the top left cell with hard width and height, and
			// the up-down divider comes from the same Bottom side.
			_BottomLeftCell = (ContainerCell) _TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneHalf, WidthHardness.Hard, HeightHardness.Hard);
			_UpDownDivider = (UpDownDivider) _TopLeftCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Bottom);
			
			_LeftDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
		}
		
		/// <summary>
		/// These getters return the instances the constructor stored; nothing in the class
		/// reassigns them afterwards.
		/// </summary>
		public ContainerCell TopLeftCell {
			get { return _TopLeftCell; }
		}
		public ContainerCell BottomLeftCell {
			get { return _BottomLeftCell; }
		}
		public LeftDivider LeftDivider {
			get { return _LeftDivider; }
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
