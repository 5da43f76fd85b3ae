/*
 * Builds a workspace layout in its constructor with the right column split. The layout is a
 * menubar row, two non-draggable toolbar rows with dividers, a right column cut into top and
 * bottom parts, an undivided left column, a palette column on the left and a basement row. Each
 * region comes from a Divide call, is cast to the type passed in and is stored in a field returned
 * by a read-only property. Order matters, because the left column's width is read from the right
 * column's Bounds and the ArrowGuide link needs the up-down divider to exist already.
 */
namespace quavono
{
    [Toolbar()][LeftShutter()][RightShutter()][DualToolbar()][PaletteLeft()][BasementAttribute()][MenubarAttribute()][RightShutterDivided()]
	public class Sanctuary : GridBag
	{
		ContainerCell _TopRightCell;
		ContainerCell			_BottomRightCell;
		RightDivider									_RightDivider;
		UpDownDivider					_UpDownDivider;
		ContainerCell _LeftCell;
		LeftDivider								_LeftDivider;
		ContainerCell		_BasementCell;
		DownDivider						_BasementDivider;
		ContainerCell		_ToolbarCell;
        UpDivider _ToolbarDivider;
 		ContainerCell		_Toolbar2Cell;
        UpDivider _Toolbar2Divider;
		ContainerCell		_PaletteLeftCell;

		public Sanctuary()
			: base()
		{
			MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			_ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
            _ToolbarDivider.IsDraggable = false;
			_Toolbar2Cell = (ContainerCell)WorkspaceCell.Divide("Toolbar2", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_Toolbar2Divider = (UpDivider)WorkspaceCell.Divide("Toolbar2Divider", typeof(UpDivider), CellSide.Top);
            _Toolbar2Divider.IsDraggable = false;
			// The right column is divided first because it is the one sized by percentage, and the
			// left column later copies its width.
			_TopRightCell = (ContainerCell)WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
			_RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
			// The bottom part is carved out of TopRightCell with both hardness flags Hard, and the
			// divider after it is divided from the same cell on the same side.
			_BottomRightCell = (ContainerCell)_TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
			_UpDownDivider = (UpDownDivider)_TopRightCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Bottom);
			// For example, if TopRightCell came out 300 wide, the left column is asked for 300, so
			// this must follow the right-side divisions.
			_LeftCell = (ContainerCell)WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, _TopRightCell.Bounds.Width);
			_LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			// The right divider's ArrowGuide is tied to the up-down divider made above; the left
			// divider gets no link.
			_RightDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
			_PaletteLeftCell = (ContainerCell)WorkspaceCell.Divide("PaletteLeftCell", typeof(ContainerCell), CellSide.Left, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);
			// The basement row is divided from the bottom last, after every top and side division,
			// taking one third.
			_BasementCell = (ContainerCell)WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
			_BasementDivider = (DownDivider)WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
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
		public UpDownDivider UpDownDivider
		{
			get {return _UpDownDivider;}
		}
		public ContainerCell LeftCell
		{
			get {return _LeftCell;}
		}
		public LeftDivider LeftDivider
		{
			get {return _LeftDivider;}
		}
		public ContainerCell BasementCell
		{
			get {return _BasementCell;}
		}
		public DownDivider BasementDivider
		{
			get {return _BasementDivider;}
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
