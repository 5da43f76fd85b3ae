/*
 * Builds a fixed arrangement of named cells and dividers by calling Divide on the inherited
 * WorkspaceCell and on cells it returns. Each result is kept in a private field behind a read-only
 * getter. The constructor adds a menubar, a right column split into top and bottom, a left column
 * given the right column's width, and a bottom basement strip. Each column divider's ArrowGuide is
 * linked to that column's up-down divider.
 */
namespace quavono {
	
	/// <summary> This class is also known as - Gl√§shaus</summary>
	[Menubar][LeftShutter][RightShutter][LeftShutterDivided][RightShutterDivided]
	public class Gutta : GridBag {
		private ContainerCell _TopRightCell, _BottomRightCell;
		private RightDivider _RightDivider;
		private UpDownDivider _RightUpDownDivider;
		private LeftDivider _LeftDivider;
		private ContainerCell _TopLeftCell, _BottomLeftCell;
		private UpDownDivider _LeftUpDownDivider;
		private ContainerCell _BasementCell;
		private DownDivider _BasementDivider;
		
		/// <summary>
		/// The right column is built first because the left column's width is read from
		/// _TopRightCell.Bounds.Width, and reading Bounds on a still-null field would throw a
		/// NullReferenceException.
		/// </summary>
		public Gutta() {
			MenubarCell = (ContainerCell) WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			
			_TopRightCell = (ContainerCell) WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
			_RightDivider = (RightDivider) WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
			_BottomRightCell = (ContainerCell) _TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
			_RightUpDownDivider = (UpDownDivider) _TopRightCell.Divide("RightUpDownDivider", typeof(UpDownDivider), CellSide.Bottom);
			
			// The width is passed as a value at this point, so a right column 300 wide gives a
			// left column requested at 300.
			_TopLeftCell = (ContainerCell) WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, _TopRightCell.Bounds.Width, WidthHardness.Hard, HeightHardness.Hard);
			_LeftDivider = (LeftDivider) WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			// Unlike the right column, this split uses TwoThirds with soft height, and its up-down
			// divider is cut from the bottom cell's top side.
			_BottomLeftCell = (ContainerCell) _TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft);
			_LeftUpDownDivider = (UpDownDivider) _BottomLeftCell.Divide("LeftUpDownDivider", typeof(UpDownDivider), CellSide.Top);
			
			// Both dividers of each pair must already exist before they are linked, so the links
			// follow all column splits.
			_RightDivider.ArrowGuide.SetGuidingDivider(_RightUpDownDivider);
			_LeftDivider.ArrowGuide.SetGuidingDivider(_LeftUpDownDivider);
			
			// The basement is split off WorkspaceCell only after the columns and their links are
			// in place.
			_BasementCell = (ContainerCell) WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
			_BasementDivider = (DownDivider) WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
		}
		
		/// <summary>
		/// Fields are assigned only in the constructor, so each getter returns the instance stored
		/// there.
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
		public ContainerCell BasementCell {
			get { return _BasementCell; }
		}
		public DownDivider BasementDivider {
			get { return _BasementDivider; }
		}
	}
}
