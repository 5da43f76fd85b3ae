/*
 * Builds a workspace layout in its constructor: a menubar row, two non-draggable toolbar rows with
 * dividers, equal-width left and right columns, a palette column on the left and a basement row
 * along the bottom. Each region is made by a Divide call on WorkspaceCell, cast to the requested
 * type and stored in a field that a read-only property returns. No column is split further, and no
 * ArrowGuide is linked.
 */
namespace quavono
{
    [RightShutter()][Toolbar()][DualToolbar()][PaletteLeft()][BasementAttribute()][LeftShutter()][MenubarAttribute()]
	public class Roycroft : GridBag
	{
		ContainerCell _LeftCell;
		ContainerCell _RightCell;
		LeftDivider _LeftDivider;
		RightDivider _RightDivider;
		DownDivider _BasementDivider;
		ContainerCell _BasementCell;
		ContainerCell		_ToolbarCell;
        UpDivider _ToolbarDivider;
		ContainerCell _Toolbar2Cell;
        UpDivider _Toolbar2Divider;
		ContainerCell		_PaletteLeftCell;
		public Roycroft()
			: base()
		{
			MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			_ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
            _ToolbarDivider.IsDraggable = false;
			_Toolbar2Cell = (ContainerCell)WorkspaceCell.Divide("Toolbar2", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_Toolbar2Divider = (UpDivider)WorkspaceCell.Divide("Toolbar2Divider", typeof(UpDivider), CellSide.Top);
            _Toolbar2Divider.IsDraggable = false;

			// The left column is the one sized by percentage. The right column then copies its
			// width, so if Left came out 300 wide, Right is asked for 300, and these two lines
			// must keep their order.
			_LeftCell = (ContainerCell)WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
			_LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			_RightCell = (ContainerCell)WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, _LeftCell.Bounds.Width);
			_RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
		// The palette column is added after both side columns, with a fixed ToolbarHeight width,
		// Hard width and Soft height.
		_PaletteLeftCell = (ContainerCell)WorkspaceCell.Divide("PaletteLeftCell", typeof(ContainerCell), CellSide.Left, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);
	// The basement row is divided from the bottom only after every top and side division, taking
	// one third with a plain, non-draggable-flag-free divider after it.
	_BasementCell = (ContainerCell)WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
			_BasementDivider = (DownDivider)WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
		}
		public ContainerCell LeftCell
		{	get {return _LeftCell;}		}
		public LeftDivider LeftDivider
		{	get {return _LeftDivider;}		}
		public ContainerCell RightCell
		{	get {return _RightCell;}		}
		public RightDivider RightDivider
		{	get {return _RightDivider;}		}
		public DownDivider BasementDivider
		{	get {return _BasementDivider;}		}
		public ContainerCell BasementCell
		{	get {return _BasementCell;}		}
		public ContainerCell ToolbarCell
		{	get {return _ToolbarCell;}		}
		public UpDivider ToolbarDivider
		{	get {return _ToolbarDivider;}		}
		public ContainerCell Toolbar2Cell
		{	get {return _Toolbar2Cell;}		}
		public UpDivider Toolbar2Divider
		{	get {return _Toolbar2Divider;}		}
		public ContainerCell PaletteLeftCell
		{	get {return _PaletteLeftCell;}		}
	}
}
