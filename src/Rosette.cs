/*
 * Builds one fixed workspace layout in its constructor by calling Divide on WorkspaceCell and on
 * the cells Divide returns. The layout is a menubar row, two toolbar rows each followed by a
 * divider, a right column split into top and bottom parts, a left column and a narrow palette
 * column on the left. Each Divide result is cast to the type passed in and kept in a field, and
 * read-only properties later return those same objects. The call order matters, because later
 * calls read the Bounds of cells made earlier and link dividers that must already exist.
 */
namespace quavono
{
    [LeftShutter()][RightShutter()][Toolbar()][DualToolbar()][PaletteLeft()][MenubarAttribute()][RightShutterDivided()]
	public class Rosette : GridBag
	{
		ContainerCell _TopRightCell;
		ContainerCell			_BottomRightCell;
		RightDivider									_RightDivider;
		UpDownDivider					_UpDownDivider;
		ContainerCell _LeftCell;
		LeftDivider								_LeftDivider;
		ContainerCell		_ToolbarCell;
        UpDivider _ToolbarDivider;
 		ContainerCell		_Toolbar2Cell;
        UpDivider _Toolbar2Divider;
 		ContainerCell		_PaletteLeftCell;
		
		public Rosette()
			: base()
		{
			// MenubarCell is not declared in this class, so this sets state held by GridBag, sized
			// from the default menu style's height.
			MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			_ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
            // Dragging is switched off only on the two toolbar dividers; the side and up-down
            // dividers are left as Divide returns them.
            _ToolbarDivider.IsDraggable = false;
			_Toolbar2Cell = (ContainerCell)WorkspaceCell.Divide("Toolbar2", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_Toolbar2Divider = (UpDivider)WorkspaceCell.Divide("Toolbar2Divider", typeof(UpDivider), CellSide.Top);
            _Toolbar2Divider.IsDraggable = false;
			_TopRightCell = (ContainerCell)WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
			_RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
			// The bottom part is carved from TopRightCell, not from WorkspaceCell, with both
			// hardness flags Hard, and the up-down divider below is divided from that same cell on
			// the same side.
			_BottomRightCell = (ContainerCell)_TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
			_UpDownDivider = (UpDownDivider)_TopRightCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Bottom);
			// The width is copied rather than given as a percentage: if TopRightCell came out 300
			// wide, the left column is asked for 300 too, so this line must stay after the right
			// column is divided.
			_LeftCell = (ContainerCell)WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, _TopRightCell.Bounds.Width);
			_LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
			// Both dividers exist by this point, so the right divider's ArrowGuide can be pointed
			// at the up-down divider.
			_RightDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
			// The palette column is divided from the left side after the left column and its
			// divider, with a fixed ToolbarHeight width, Hard width and Soft height.
			_PaletteLeftCell = (ContainerCell)WorkspaceCell.Divide("PaletteLeftCell", typeof(ContainerCell), CellSide.Left, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);
		}
		public ContainerCell TopRightCell {
			get { return _TopRightCell; }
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
