/*
 * Builds a menubar, two toolbar strips, a left column split into top and bottom, a right column,
 * and a bottom basement strip. It calls Divide on the inherited WorkspaceCell and on the left
 * cells, storing each part in a field behind a read-only getter. The left divider's ArrowGuide is
 * linked to the up-down divider in the left column before the basement is split off.
 */
namespace quavono {
	
	/// <summary>
	/// The attributes tag the class with its menubar, shutter and toolbar parts; the basement built
	/// in the constructor has no attribute of its own in this list.
	/// </summary>
	[Menubar][LeftShutter][RightShutter][Toolbar][DualToolbar] [LeftShutterDivided]
	public class Jetty : GridBag {
		private ContainerCell _TopLeftCell, _BottomLeftCell, _RightCell;
		private LeftDivider _LeftDivider;
		private RightDivider _RightDivider;
		private UpDownDivider _UpDownDivider;
		private ContainerCell _BasementCell;
		private DownDivider _BasementDivider;
		private ContainerCell _ToolbarCell;
		private UpDivider _ToolbarDivider;
		private ContainerCell _Toolbar2Cell;
		private UpDivider _Toolbar2Divider;
		
		public Jetty() {
			MenubarCell = (ContainerCell) WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			
			// Each toolbar divider has IsDraggable set to false right after the split that creates
			// it.
			_ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
			_ToolbarDivider.IsDraggable = false;
			_Toolbar2Cell = (ContainerCell) WorkspaceCell.Divide("Toolbar2", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_Toolbar2Divider = (UpDivider) WorkspaceCell.Divide("Toolbar2Divider", typeof(UpDivider), CellSide.Top);
			_Toolbar2Divider.IsDraggable = false;
			
			// The left column takes OneThird with hard width and height. Its bottom cell takes
			// TwoThirds with soft height, and the up-down divider is cut from that cell's Top
			// side.
			_TopLeftCell = (ContainerCell) WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
			_LeftDivider = (LeftDivider) WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			_BottomLeftCell = (ContainerCell) _TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft);
			_UpDownDivider = (UpDownDivider) _BottomLeftCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Top);
			// The right width is read from _TopLeftCell.Bounds.Width, so this call must follow the
			// left split; for example, a left column 280 wide yields a right column requested at
			// 280.
			_RightCell = (ContainerCell) WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, _TopLeftCell.Bounds.Width);
			_RightDivider = (RightDivider) WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
			
			// Both dividers must already exist when they are linked.
			_LeftDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
			
			// The basement is split off WorkspaceCell last, after both columns and the link.
			_BasementCell = (ContainerCell) WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
			_BasementDivider = (DownDivider) WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
		}
		
		/// <summary>
		/// Fields are assigned only in the constructor, so each getter returns the same instance
		/// for the life of the object.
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
		public ContainerCell BasementCell {
			get { return _BasementCell; }
		}
		public DownDivider BasementDivider {
			get { return _BasementDivider; }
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
