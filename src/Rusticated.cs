/*
 * Builds a workspace layout in its constructor with the left column split: a menubar row, two
 * non-draggable toolbar rows with dividers, a left column cut into top and bottom parts, an
 * undivided right column, a palette column on the left and a basement row. Each region comes from
 * a Divide call, is cast to the type passed in and is stored in a field exposed through a
 * read-only property. Call order matters, because the right column's width is read from the left
 * column's Bounds and the ArrowGuide link needs the up-down divider to exist.
 */
namespace quavono
{
    [LeftShutterDivided()][LeftShutter()][Toolbar()][DualToolbar()][PaletteLeft()][BasementAttribute()][RightShutter()][MenubarAttribute()]
	public class Rusticated : GridBag
	{
        ContainerCell _TopLeftCell;
		ContainerCell			_BottomLeftCell;
		ContainerCell _RightCell;
		LeftDivider								_LeftDivider;
		RightDivider									_RightDivider;
		UpDownDivider					_UpDownDivider;
		ContainerCell		_BasementCell;
		DownDivider						_BasementDivider;
		ContainerCell		_ToolbarCell;
        UpDivider _ToolbarDivider;
 		ContainerCell		_Toolbar2Cell;
        UpDivider _Toolbar2Divider;
		ContainerCell		_PaletteLeftCell;
		
		public Rusticated()
			: base()
		{
			
			MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			_ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
            _ToolbarDivider.IsDraggable = false;
			_Toolbar2Cell = (ContainerCell)WorkspaceCell.Divide("Toolbar2", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_Toolbar2Divider = (UpDivider)WorkspaceCell.Divide("Toolbar2Divider", typeof(UpDivider), CellSide.Top);
            _Toolbar2Divider.IsDraggable = false;

			// The left column is divided first here, with Hard width and height, because it is the
			// one sized by percentage.
			_TopLeftCell = (ContainerCell)WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
			_LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			// The bottom part is carved out of TopLeftCell with TwoThirds and a Soft height, not
			// out of WorkspaceCell.
			_BottomLeftCell = (ContainerCell)_TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft);
			// The up-down divider is divided from the top side of BottomLeftCell, which is why
			// BottomLeftCell must be made first.
			_UpDownDivider =(UpDownDivider) _BottomLeftCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Top);
			// The width is copied from the left column: if TopLeftCell came out 300 wide, the
			// right column is asked for 300.
			_RightCell = (ContainerCell)WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, _TopLeftCell.Bounds.Width);
			_RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);

			// The left divider's ArrowGuide is pointed at the left up-down divider; the right
			// divider gets no such link.
			_LeftDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
			_PaletteLeftCell = (ContainerCell)WorkspaceCell.Divide("PaletteLeftCell", typeof(ContainerCell), CellSide.Left, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);

			// The basement row is divided from the bottom after all top and side divisions, taking
			// one third and followed by its divider.
			_BasementCell = (ContainerCell)WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
			_BasementDivider = (DownDivider)WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
		}
		public ContainerCell TopLeftCell 
		{
			get {return _TopLeftCell;}
		}
		public ContainerCell BottomLeftCell
		{
			get {return _BottomLeftCell;}
		}
		public ContainerCell RightCell
		{
			get {return _RightCell;}
		}
		public LeftDivider LeftDivider
		{
			get {return _LeftDivider;}
		}
		public UpDownDivider UpDownDivider
		{
			get {return _UpDownDivider;}
		}
		public RightDivider RightDivider
		{
			get {return _RightDivider;}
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
