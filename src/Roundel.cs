/*
 * Builds a workspace layout in its constructor with both side columns split in two: a menubar row,
 * two non-draggable toolbar rows with dividers, a right column cut into top and bottom, a left
 * column cut into top and bottom, and a palette column on the left. Every cell and divider comes
 * from a Divide call whose result is cast and stored in a field, and read-only properties return
 * those fields afterwards. The order of calls is load-bearing, since the left column's width is
 * read from the right column's Bounds and each ArrowGuide link needs its up-down divider to exist
 * already.
 */
namespace quavono
{
    [DualToolbar()][LeftShutter()][MenubarAttribute()][Toolbar()][RightShutter()][PaletteLeft()][LeftShutterDivided()][RightShutterDivided()]
	public class Roundel : GridBag
	{
		ContainerCell _TopRightCell;
		ContainerCell			_BottomRightCell;
		RightDivider									_RightDivider;
		UpDownDivider					_RightUpDownDivider;
		LeftDivider									_LeftDivider;
        ContainerCell _TopLeftCell;
		ContainerCell			_BottomLeftCell;
		UpDownDivider					_LeftUpDownDivider;
		ContainerCell		_ToolbarCell;
        UpDivider _ToolbarDivider;
		ContainerCell _Toolbar2Cell;
        UpDivider _Toolbar2Divider;
		ContainerCell		_PaletteLeftCell;

		public Roundel()
			: base()
		{
			
			MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			_ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
            _ToolbarDivider.IsDraggable = false;
			_Toolbar2Cell = (ContainerCell)WorkspaceCell.Divide("Toolbar2", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_Toolbar2Divider = (UpDivider)WorkspaceCell.Divide("Toolbar2Divider", typeof(UpDivider), CellSide.Top);
            _Toolbar2Divider.IsDraggable = false;

			_TopRightCell = (ContainerCell)WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
			_RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
			_BottomRightCell = (ContainerCell)_TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
			_RightUpDownDivider = (UpDownDivider)_TopRightCell.Divide("RightUpDownDivider", typeof(UpDownDivider), CellSide.Bottom);
			// For example, if TopRightCell came out 300 wide, the left column is also asked for
			// 300, here with Hard width and height.
			_TopLeftCell = (ContainerCell)WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, _TopRightCell.Bounds.Width, WidthHardness.Hard, HeightHardness.Hard);
			_LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			// Unlike the right side, the left split uses TwoThirds and a Soft height for the
			// bottom part.
			_BottomLeftCell = (ContainerCell)_TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft);
			// This divider is divided from the top side of BottomLeftCell, whereas on the right
			// the up-down divider is divided from the bottom side of TopRightCell.
			_LeftUpDownDivider =(UpDownDivider) _BottomLeftCell.Divide("LeftUpDownDivider", typeof(UpDownDivider), CellSide.Top);
			
			// Each side divider's ArrowGuide is tied to the up-down divider of its own side, so
			// both links must follow the four Divide calls above.
			_RightDivider.ArrowGuide.SetGuidingDivider(_RightUpDownDivider);
			_LeftDivider.ArrowGuide.SetGuidingDivider(_LeftUpDownDivider);

			  // The palette column is divided from the left after both left-side splits, with a
			  // fixed ToolbarHeight width.
			  _PaletteLeftCell = (ContainerCell)WorkspaceCell.Divide("PaletteLeftCell", typeof(ContainerCell), CellSide.Left, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);
		}
		public ContainerCell TopRightCell 
		{
			get {return _TopRightCell;}
		}
		public ContainerCell BottomRightCell
		{
			get {return _BottomRightCell;}
		}
		public RightDivider RightDivider
		{
			get {return _RightDivider;}
		}
		public UpDownDivider RightUpDownDivider
		{
			get {return _RightUpDownDivider;}
		}
		public LeftDivider LeftDivider
		{
			get {return _LeftDivider;}
		}
		public ContainerCell TopLeftCell
		{
			get {return _TopLeftCell;}
		}
		public ContainerCell BottomLeftCell
		{
			get {return _BottomLeftCell;}
		}
		public UpDownDivider LeftUpDownDivider
		{
			get {return _LeftUpDownDivider;}
		}
		public ContainerCell ToolbarCell
		{
			get {return _ToolbarCell;}
		}
		public UpDivider ToolbarDivider
		{
			get {return _ToolbarDivider;}
		}
		public ContainerCell Toolbar2Cell
		{
			get {return _Toolbar2Cell;}
		}
		public UpDivider Toolbar2Divider
		{
			get {return _Toolbar2Divider;}
		}
		public ContainerCell PaletteLeftCell
		{
			get {return _PaletteLeftCell;}
		}
	}
}
