/*
 * Lays out a menubar, a toolbar strip with a fixed divider, and a left palette, all divided off
 * WorkspaceCell in the constructor. MenubarCell is not a field here but a member declared
 * elsewhere; the other pieces are kept in fields and exposed as read-only properties.
 */
namespace quavono
{
	[MenubarAttribute]
	[Toolbar]
	[PaletteLeft]
	public class Apse : GridBag 
	{
		private ContainerCell 		_ToolbarCell;
		private UpDivider 				_ToolbarDivider;
		private ContainerCell 		_PaletteLeftCell;
		
		public Apse() 
		{		
			MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", 
				typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
			
			_ToolbarCell    = (ContainerCell)WorkspaceCell.Divide("Toolbar", 
				typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
			
			_ToolbarDivider 	= (UpDivider)WorkspaceCell.Divide("ToolbarDivider", 
				typeof(UpDivider), CellSide.Top);
			// Dragging is switched off right after the divider is created, so the toolbar divider
			// stays fixed.
			_ToolbarDivider.IsDraggable = false;
			
			// The size given for the left side is ToolbarHeight, so the palette's hard width
			// equals the toolbar height while its height stays soft.
			_PaletteLeftCell= (ContainerCell)WorkspaceCell.Divide("PaletteLeftCell", 
				typeof(ContainerCell), CellSide.Left, 
				TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);			
		}

		#region Properties
		public ContainerCell ToolbarCell      {get {return _ToolbarCell;     }}
		public UpDivider ToolbarDivider 			{get {return _ToolbarDivider; 	 }}		
		public ContainerCell PaletteLeftCell  {get {return _PaletteLeftCell; }}		
		#endregion Properties
	}
}
