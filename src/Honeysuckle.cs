/*
 * Lays out a menubar, two fixed-height toolbar strips and a single right column by calling Divide
 * on the inherited WorkspaceCell. Each returned cell or divider is kept in a field with a
 * read-only getter.
 */
namespace quavono {
	
	/// <summary> This class is also known as - Yolk</summary>
	[RightShutter][Toolbar][DualToolbar][Menubar]
	public class Honeysuckle : GridBag {
		private ContainerCell _RightCell;
		private RightDivider _RightDivider;
		private ContainerCell _ToolbarCell;
		private UpDivider _ToolbarDivider;
		private ContainerCell _Toolbar2Cell;
		private UpDivider _Toolbar2Divider;
		
		public Honeysuckle() {
			MenubarCell = (ContainerCell) WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			
			// The toolbars are split from the top after the menubar and before the right column,
			// and each toolbar divider has IsDraggable set to false.
			_ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
			_ToolbarDivider.IsDraggable = false;
			_Toolbar2Cell = (ContainerCell) WorkspaceCell.Divide("Toolbar2", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_Toolbar2Divider = (UpDivider) WorkspaceCell.Divide("Toolbar2Divider", typeof(UpDivider), CellSide.Top);
			_Toolbar2Divider.IsDraggable = false;
			
			// The right column has no inner split, so no ArrowGuide is linked here.
			_RightCell = (ContainerCell) WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
			_RightDivider = (RightDivider) WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
		}
		
		/// <summary>
		/// The getters only hand out the instances set in the constructor.
		/// </summary>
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
