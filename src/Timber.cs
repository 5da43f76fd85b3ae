/*
 * Builds only the top of a workspace in its constructor: a menubar row sized from the default menu
 * style, then two toolbar rows of ToolbarHeight, each followed by a divider. Results of Divide are
 * cast and kept in fields, and read-only properties return them. No side columns or basement are
 * created.
 */
namespace quavono
{
	[Toolbar()][DualToolbar()][MenubarAttribute()]
	public class Timber : GridBag
	{
		ContainerCell			_ToolbarCell;
        UpDivider _ToolbarDivider;
		ContainerCell _Toolbar2Cell;
        UpDivider _Toolbar2Divider;

		public Timber():base() 
		{
			MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);

			_ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
            // Dragging is turned off on both toolbar dividers right after each is divided.
            _ToolbarDivider.IsDraggable = false;
			_Toolbar2Cell = (ContainerCell)WorkspaceCell.Divide("Toolbar2", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			_Toolbar2Divider = (UpDivider)WorkspaceCell.Divide("Toolbar2Divider", typeof(UpDivider), CellSide.Top);
            _Toolbar2Divider.IsDraggable = false;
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
	}
}
