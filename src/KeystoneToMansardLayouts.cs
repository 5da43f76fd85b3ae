/*
 * Builds nine fixed window layouts, each a GridBag subclass whose constructor splits the inherited
 * WorkspaceCell into named regions through a chain of Divide calls and keeps the returned cells
 * and dividers. Each Divide call names a region, asks for an object of a given type and picks the
 * side to split. For content cells it also passes a size: a CellPercentage, a width measured from
 * an earlier cell, or a toolbar height, sometimes with width and height hardness. The layouts
 * differ in which side panels, second toolbar, palette strip and basement they create, and in how
 * the side panels are split top from bottom. Within each constructor the order matters: the
 * menubar and toolbars come first, each divider follows the cell it borders, a cell whose width is
 * copied is split off before the cell that copies it, and a side divider is tied to its up-down
 * divider only after both exist.
 */
using System.Windows.Forms ;

namespace quavono
{
	/// <summary>
	/// The attributes match the cells the constructor builds: DualToolbar appears only on classes
	/// that create Toolbar2Cell, and the Divided variants only where that side is split into top
	/// and bottom cells. The basement cell has no matching attribute.
	/// </summary>
	[MenubarAttribute]
	[Toolbar]
	[DualToolbar]
	[RightShutter]
	[RightShutterDivided]
	[LeftShutter]
	public class Keystone : GridBag
	{
		/// <summary>
		/// Every field in this class is assigned only in the constructor and never reassigned, so
		/// each property always returns the object created there.
		/// </summary>
		ContainerCell _TopRightCell ;
		ContainerCell _BottomRightCell ;
		RightDivider _RightDivider ;
		UpDownDivider _UpDownDivider ;
		ContainerCell _LeftCell ;
		LeftDivider _LeftDivider ;
		ContainerCell _BasementCell ;
		DownDivider _BasementDivider ;
		ContainerCell _ToolbarCell ;
		UpDivider _ToolbarDivider ;
		ContainerCell _Toolbar2Cell ;
		UpDivider _Toolbar2Divider ;
		
		public Keystone()
		{
			// MenubarCell is not declared in this class, so it comes from GridBag. Its height is
			// read from MenuStyleRegistry.Default when the layout is built. Each cast here throws
			// InvalidCastException if Divide returns an object of a different type than the one
			// requested.
			MenubarCell = ( ContainerCell ) WorkspaceCell.Divide( "Menubar", typeof( ContainerCell ), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight ) ;
			_ToolbarCell = ( ContainerCell ) WorkspaceCell.Divide( "Toolbar", typeof( ContainerCell ), CellSide.Top, TackleBox.Sizes.ToolbarHeight ) ;
			// Divider calls pass no size argument, unlike the content-cell calls around them.
			_ToolbarDivider = ( UpDivider ) WorkspaceCell.Divide( "ToolbarDivider", typeof( UpDivider ), CellSide.Top ) ;
			// Only the toolbar dividers have dragging turned off. The side, up-down and basement
			// dividers keep whatever IsDraggable value they start with.
			_ToolbarDivider.IsDraggable = false ;
			// The second toolbar repeats the first toolbar's pair of calls with the same height,
			// and it is split from the workspace after the first toolbar and its divider.
			_Toolbar2Cell = ( ContainerCell ) WorkspaceCell.Divide( "Toolbar2", typeof( ContainerCell ), CellSide.Top, TackleBox.Sizes.ToolbarHeight ) ;
			_Toolbar2Divider = ( UpDivider ) WorkspaceCell.Divide( "Toolbar2Divider", typeof( UpDivider ), CellSide.Top ) ;
			_Toolbar2Divider.IsDraggable = false ;

			// The right panel is split off before the left one because the left panel's size is
			// copied from this cell's width.
			_TopRightCell = ( ContainerCell ) WorkspaceCell.Divide( "TopRightCell", typeof( ContainerCell ), CellSide.Right, CellPercentage.OneThird ) ;
			_RightDivider = ( RightDivider ) WorkspaceCell.Divide( "RightDivider", typeof( RightDivider ), CellSide.Right ) ;
			// The bottom-right cell is cut from the top-right cell rather than from the workspace,
			// and it takes one third of that cell with hard width and height.
			_BottomRightCell = ( ContainerCell ) _TopRightCell.Divide( "BottomRightCell", typeof( ContainerCell ), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard ) ;
			// This up-down divider is also cut from the top-right cell, on the bottom side,
			// directly after the cell it separates.
			_UpDownDivider = ( UpDownDivider ) _TopRightCell.Divide( "UpDownDivider", typeof( UpDownDivider ), CellSide.Bottom ) ;
			
			// The width is read once, here, after the right panel and its divider exist. For
			// example, if the top-right cell came out 240 units wide, the left panel is requested
			// at 240. Later resizing of either panel does not repeat this copy.
			_LeftCell = ( ContainerCell ) WorkspaceCell.Divide( "Left", typeof( ContainerCell ), CellSide.Left, _TopRightCell.Bounds.Width ) ;
			_LeftDivider = ( LeftDivider ) WorkspaceCell.Divide( "LeftDivider", typeof( LeftDivider ), CellSide.Left ) ;
			
			_RightDivider.ArrowGuide.SetGuidingDivider( _UpDownDivider ) ;
			
			// The basement is split off last, after both side panels and their dividers, and it
			// takes one third on the bottom side.
			_BasementCell = ( ContainerCell ) WorkspaceCell.Divide( "Basement", typeof( ContainerCell ), CellSide.Bottom, CellPercentage.OneThird ) ;
			_BasementDivider = ( DownDivider ) WorkspaceCell.Divide( "BasementDivider", typeof( DownDivider ), CellSide.Bottom ) ;
		}
		
		/// <summary>
		/// The properties below are plain getters over the constructor's fields.
		/// </summary>
		public ContainerCell TopRightCell
		{
			get
			{
				return _TopRightCell ;
			}
		}
		
		public ContainerCell BottomRightCell
		{
			get
			{
				return _BottomRightCell ;
			}
		}
		
		public RightDivider RightDivider
		{
			get
			{
				return _RightDivider ;
			}
		}
		
		public UpDownDivider UpDownDivider
		{
			get
			{
				return _UpDownDivider ;
			}
		}
		
		public ContainerCell LeftCell
		{
			get
			{
				return _LeftCell ;
			}
		}
		
		public LeftDivider LeftDivider
		{
			get
			{
				return _LeftDivider ;
			}
		}
		
		public ContainerCell BasementCell
		{
			get
			{
				return _BasementCell ;
			}
		}
		
		public DownDivider BasementDivider
		{
			get
			{
				return _BasementDivider ;
			}
		}
		
		public ContainerCell ToolbarCell
		{
			get
			{
				return _ToolbarCell ;
			}
		}
		
		public UpDivider ToolbarDivider
		{
			get
			{
				return _ToolbarDivider ;
			}
		}
		
		public ContainerCell Toolbar2Cell
		{
			get
			{
				return _Toolbar2Cell ;
			}
		}
		
		public UpDivider Toolbar2Divider
		{
			get
			{
				return _Toolbar2Divider ;
			}
		}
	}
	
	[RightShutterDivided]
	[LeftShutter]
	[LeftShutterDivided]
	[MenubarAttribute]
	[Toolbar]
	[DualToolbar]
	[RightShutter]
	public class Klingpost : GridBag
	{
		/// <summary>
		/// As in Keystone, these fields are set only by the constructor. This layout keeps separate
		/// up-down dividers for the right and left panels.
		/// </summary>
		ContainerCell _TopRightCell ;
		ContainerCell _BottomRightCell ;
		RightDivider _RightDivider ;
		UpDownDivider _RightUpDownDivider ;
		LeftDivider _LeftDivider ;
		ContainerCell _TopLeftCell ;
		ContainerCell _BottomLeftCell ;
		UpDownDivider _LeftUpDownDivider ;
		ContainerCell _BasementCell ;
		DownDivider _BasementDivider ;
		ContainerCell _ToolbarCell ;
		UpDivider _ToolbarDivider ;
		ContainerCell _Toolbar2Cell ;
		UpDivider _Toolbar2Divider ;
		
		public Klingpost()
		{
			// This class follows the same menubar and double-toolbar sequence as Keystone.
			MenubarCell = ( ContainerCell ) WorkspaceCell.Divide( "Menubar", typeof( ContainerCell ), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight ) ;
			_ToolbarCell = ( ContainerCell ) WorkspaceCell.Divide( "Toolbar", typeof( ContainerCell ), CellSide.Top, TackleBox.Sizes.ToolbarHeight ) ;
			_ToolbarDivider = ( UpDivider ) WorkspaceCell.Divide( "ToolbarDivider", typeof( UpDivider ), CellSide.Top ) ;
			_ToolbarDivider.IsDraggable = false ;
			_Toolbar2Cell = ( ContainerCell ) WorkspaceCell.Divide( "Toolbar2", typeof( ContainerCell ), CellSide.Top, TackleBox.Sizes.ToolbarHeight ) ;
			_Toolbar2Divider = ( UpDivider ) WorkspaceCell.Divide( "Toolbar2Divider", typeof( UpDivider ), CellSide.Top ) ;
			_Toolbar2Divider.IsDraggable = false ;

			_TopRightCell = ( ContainerCell ) WorkspaceCell.Divide( "TopRightCell", typeof( ContainerCell ), CellSide.Right, CellPercentage.OneThird ) ;
			_RightDivider = ( RightDivider ) WorkspaceCell.Divide( "RightDivider", typeof( RightDivider ), CellSide.Right ) ;
			// The right side is built exactly as in Keystone: a one-third bottom cell with hard
			// sizes, then a divider cut from the top cell's bottom side.
			_BottomRightCell = ( ContainerCell ) _TopRightCell.Divide( "BottomRightCell", typeof( ContainerCell ), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard ) ;
			_RightUpDownDivider = ( UpDownDivider ) _TopRightCell.Divide( "RightUpDownDivider", typeof( UpDownDivider ), CellSide.Bottom ) ;
			
			// Unlike Keystone's left panel, this one passes hard width and height along with the
			// copied width. The width is copied from the top-right cell as it stands after its
			// bottom third was split off.
			_TopLeftCell = ( ContainerCell ) WorkspaceCell.Divide( "TopLeftCell", typeof( ContainerCell ), CellSide.Left, _TopRightCell.Bounds.Width, WidthHardness.Hard, HeightHardness.Hard ) ;
			_LeftDivider = ( LeftDivider ) WorkspaceCell.Divide( "LeftDivider", typeof( LeftDivider ), CellSide.Left ) ;
			// The left side is split differently from the right: the bottom cell takes two thirds
			// of the top-left cell, with hard width and soft height.
			_BottomLeftCell = ( ContainerCell ) _TopLeftCell.Divide( "BottomLeftCell", typeof( ContainerCell ), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft ) ;
			// The left up-down divider is cut from the top side of the bottom-left cell, not from
			// the top-left cell as on the right side.
			_LeftUpDownDivider = ( UpDownDivider ) _BottomLeftCell.Divide( "LeftUpDownDivider", typeof( UpDownDivider ), CellSide.Top ) ;
			
			// Both guide links are set only after all four side dividers exist. Each side divider
			// is linked to the up-down divider on its own side.
			_RightDivider.ArrowGuide.SetGuidingDivider( _RightUpDownDivider ) ;
			_LeftDivider.ArrowGuide.SetGuidingDivider( _LeftUpDownDivider ) ;
			
			// The basement comes last here too, after both split side panels.
			_BasementCell = ( ContainerCell ) WorkspaceCell.Divide( "Basement", typeof( ContainerCell ), CellSide.Bottom, CellPercentage.OneThird ) ;
			_BasementDivider = ( DownDivider ) WorkspaceCell.Divide( "BasementDivider", typeof( DownDivider ), CellSide.Bottom ) ;
		}
		
		/// <summary>
		/// Every property in this class returns a field assigned once in the constructor.
		/// </summary>
		public ContainerCell TopRightCell
		{
			get
			{
				return _TopRightCell ;
			}
		}
		
		public ContainerCell BottomRightCell
		{
			get
			{
				return _BottomRightCell ;
			}
		}
		
		public RightDivider RightDivider
		{
			get
			{
				return _RightDivider ;
			}
		}
		
		public UpDownDivider RightUpDownDivider
		{
			get
			{
				return _RightUpDownDivider ;
			}
		}
		
		public LeftDivider LeftDivider
		{
			get
			{
				return _LeftDivider ;
			}
		}
		
		public ContainerCell TopLeftCell
		{
			get
			{
				return _TopLeftCell ;
			}
		}
		
		public ContainerCell BottomLeftCell
		{
			get
			{
				return _BottomLeftCell ;
			}
		}
		
		public UpDownDivider LeftUpDownDivider
		{
			get
			{
				return _LeftUpDownDivider ;
			}
		}
		
		public ContainerCell BasementCell
		{
			get
			{
				return _BasementCell ;
			}
		}
		
		public DownDivider BasementDivider
		{
			get
			{
				return _BasementDivider ;
			}
		}
		
		public ContainerCell ToolbarCell
		{
			get
			{
				return _ToolbarCell ;
			}
		}
		
		public UpDivider ToolbarDivider
		{
			get
			{
				return _ToolbarDivider ;
			}
		}
		
		public ContainerCell Toolbar2Cell
		{
			get
			{
				return _Toolbar2Cell ;
			}
		}
		
		public UpDivider Toolbar2Divider
		{
			get
			{
				return _Toolbar2Divider;
			}
		}
	}
	
	[PaletteLeft]
	[LeftShutter]
	[MenubarAttribute]
	[Toolbar]
	public class Lancet : GridBag
	{
		/// <summary>
		/// This is a single-toolbar layout with one left panel and a palette strip. It has no right
		/// panel, no basement and no up-down divider.
		/// </summary>
		ContainerCell _LeftCell ;
		LeftDivider _LeftDivider ;
		ContainerCell _ToolbarCell ;
		UpDivider _ToolbarDivider ;
		ContainerCell _PaletteLeftCell ;
		
		public Lancet()
		{
			// The menubar and single toolbar are set up exactly as in the two-toolbar layouts,
			// minus the second pair of calls.
			MenubarCell = ( ContainerCell ) WorkspaceCell.Divide( "Menubar", typeof( ContainerCell ), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight ) ;
			_ToolbarCell = ( ContainerCell ) WorkspaceCell.Divide( "Toolbar", typeof( ContainerCell ), CellSide.Top, TackleBox.Sizes.ToolbarHeight ) ;
			_ToolbarDivider = ( UpDivider ) WorkspaceCell.Divide( "ToolbarDivider", typeof( UpDivider ), CellSide.Top ) ;
			_ToolbarDivider.IsDraggable = false ;

			// The left panel takes one third of the workspace after the menubar and toolbar have
			// been removed from it.
			_LeftCell = ( ContainerCell ) WorkspaceCell.Divide( "Left", typeof( ContainerCell ), CellSide.Left, CellPercentage.OneThird ) ;
			_LeftDivider = ( LeftDivider ) WorkspaceCell.Divide( "LeftDivider", typeof( LeftDivider ), CellSide.Left ) ;
			// The palette strip is split from the left after the left panel and its divider, and
			// it has no divider of its own. Its size is the toolbar height value, with hard width
			// and soft height.
			_PaletteLeftCell = ( ContainerCell ) WorkspaceCell.Divide( "PaletteLeftCell", typeof( ContainerCell ), CellSide.Left, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft ) ;
		}
		
		/// <summary>
		/// These getters return the objects created in the constructor unchanged.
		/// </summary>
		public ContainerCell LeftCell
		{
			get
			{
				return _LeftCell ;
			}
		}
		
		public LeftDivider LeftDivider
		{
			get
			{
				return _LeftDivider ;
			}
		}
		
		public ContainerCell ToolbarCell
		{
			get
			{
				return _ToolbarCell ;
			}
		}
		
		public UpDivider ToolbarDivider
		{
			get
			{
				return _ToolbarDivider ;
			}
		}
		
		public ContainerCell PaletteLeftCell
		{
			get
			{
				return _PaletteLeftCell ;
			}
		}
	}
	
	[Toolbar]
	[MenubarAttribute]
	[PaletteLeft]
	[LeftShutter]
	[LeftShutterDivided]
	public class Lattice : GridBag
	{
		/// <summary>
		/// This layout mirrors Lucarne on the left side: a split left panel plus a palette strip.
		/// </summary>
		ContainerCell _TopLeftCell ;
		ContainerCell _BottomLeftCell ;
		LeftDivider _LeftDivider ;
		UpDownDivider _UpDownDivider ;
		ContainerCell _ToolbarCell ;
		UpDivider _ToolbarDivider ;
		ContainerCell _PaletteLeftCell ;
		
		public Lattice()
		{
			MenubarCell = ( ContainerCell ) WorkspaceCell.Divide( "Menubar", typeof( ContainerCell ), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight ) ;
			_ToolbarCell = ( ContainerCell ) WorkspaceCell.Divide( "Toolbar", typeof( ContainerCell ), CellSide.Top, TackleBox.Sizes.ToolbarHeight ) ;
			_ToolbarDivider = ( UpDivider ) WorkspaceCell.Divide( "ToolbarDivider", typeof( UpDivider ), CellSide.Top ) ;
			_ToolbarDivider.IsDraggable = false ;

			// Here the top-left cell passes no hardness arguments, unlike Klingpost and Lunette.
			_TopLeftCell = ( ContainerCell ) WorkspaceCell.Divide( "TopLeftCell", typeof( ContainerCell ), CellSide.Left, CellPercentage.OneThird ) ;
			_LeftDivider = ( LeftDivider ) WorkspaceCell.Divide( "LeftDivider", typeof( LeftDivider ), CellSide.Left ) ;
			// This bottom split takes one half, not the one third used in Keystone and Mansard.
			// The divider then comes from the top cell's bottom side.
			_BottomLeftCell = ( ContainerCell ) _TopLeftCell.Divide( "BottomLeftCell", typeof( ContainerCell ), CellSide.Bottom, CellPercentage.OneHalf, WidthHardness.Hard, HeightHardness.Hard ) ;
			_UpDownDivider = ( UpDownDivider ) _TopLeftCell.Divide( "UpDownDivider", typeof( UpDownDivider ), CellSide.Bottom ) ;

			// The left divider is tied to the up-down divider before the palette is created, once
			// both dividers exist.
			_LeftDivider.ArrowGuide.SetGuidingDivider( _UpDownDivider ) ;
			
			// The palette is split last and is sized the same way as in the other palette layouts.
			_PaletteLeftCell = ( ContainerCell ) WorkspaceCell.Divide( "PaletteLeftCell", typeof( ContainerCell ), CellSide.Left, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft ) ;
		}
		
		/// <summary>
		/// These getters return the constructor's objects.
		/// </summary>
		public ContainerCell TopLeftCell
		{
			get
			{
				return _TopLeftCell ;
			}
		}
		
		public ContainerCell BottomLeftCell
		{
			get
			{
				return _BottomLeftCell ;
			}
		}
		
		public LeftDivider LeftDivider
		{
			get
			{
				return _LeftDivider ;
			}
		}
		
		public UpDownDivider UpDownDivider
		{
			get
			{
				return _UpDownDivider ;
			}
		}
		
		public ContainerCell ToolbarCell
		{
			get
			{
				return _ToolbarCell ;
			}
		}
		
		public UpDivider ToolbarDivider
		{
			get
			{
				return _ToolbarDivider ;
			}
		}
		
		public ContainerCell PaletteLeftCell
		{
			get
			{
				return _PaletteLeftCell ;
			}
		}
	}
	
	[PaletteLeft]
	[RightShutter]
	[MenubarAttribute]
	[Toolbar]
	public class Lintel : GridBag
	{
		/// <summary>
		/// This layout has one right panel and the palette strip on the left.
		/// </summary>
		ContainerCell _RightCell ;
		RightDivider _RightDivider ;
		ContainerCell _ToolbarCell ;
		UpDivider _ToolbarDivider ;
		ContainerCell _PaletteLeftCell ;
		
		public Lintel()
		{
			MenubarCell = ( ContainerCell ) WorkspaceCell.Divide( "Menubar", typeof( ContainerCell ), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight ) ;
			_ToolbarCell = ( ContainerCell ) WorkspaceCell.Divide( "Toolbar", typeof( ContainerCell ), CellSide.Top, TackleBox.Sizes.ToolbarHeight ) ;
			_ToolbarDivider = ( UpDivider ) WorkspaceCell.Divide( "ToolbarDivider", typeof( UpDivider ), CellSide.Top ) ;
			_ToolbarDivider.IsDraggable = false ;

			// The right panel takes one third of the workspace that remains below the menubar and
			// toolbar.
			_RightCell = ( ContainerCell ) WorkspaceCell.Divide( "Right", typeof( ContainerCell ), CellSide.Right, CellPercentage.OneThird ) ;
			_RightDivider = ( RightDivider ) WorkspaceCell.Divide( "RightDivider", typeof( RightDivider ), CellSide.Right ) ;
			// With no left panel here, the palette is the only division made on the left side.
			_PaletteLeftCell = ( ContainerCell ) WorkspaceCell.Divide( "PaletteLeftCell", typeof( ContainerCell ), CellSide.Left, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft ) ;
		}
		
		/// <summary>
		/// These getters return the constructor's objects.
		/// </summary>
		public ContainerCell RightCell
		{
			get
			{
				return _RightCell ;
			}
		}
		
		public RightDivider RightDivider
		{
			get
			{
				return _RightDivider ;
			}
		}
		
		public ContainerCell ToolbarCell
		{
			get
			{
				return _ToolbarCell ;
			}
		}
		
		public UpDivider ToolbarDivider
		{
			get
			{
				return _ToolbarDivider ;
			}
		}
		
		public ContainerCell PaletteLeftCell
		{
			get
			{
				return _PaletteLeftCell ;
			}
		}
	}
	
	[Toolbar]
	[PaletteLeft]
	[RightShutterDivided]
	[MenubarAttribute]
	[RightShutter]
	public class Lucarne : GridBag
	{
		/// <summary>
		/// This layout has a split right panel and the palette strip on the left.
		/// </summary>
		ContainerCell _TopRightCell ;
		ContainerCell _BottomRightCell ;
		RightDivider _RightDivider ;
		UpDownDivider _UpDownDivider ;
		ContainerCell _ToolbarCell ;
		UpDivider _ToolbarDivider ;
		ContainerCell _PaletteLeftCell ;
		
		public Lucarne()
		{
			MenubarCell = ( ContainerCell ) WorkspaceCell.Divide( "Menubar", typeof( ContainerCell ), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight ) ;
			_ToolbarCell = ( ContainerCell ) WorkspaceCell.Divide( "Toolbar", typeof( ContainerCell ), CellSide.Top, TackleBox.Sizes.ToolbarHeight ) ;
			_ToolbarDivider = ( UpDivider ) WorkspaceCell.Divide( "ToolbarDivider", typeof( UpDivider ), CellSide.Top ) ;
			_ToolbarDivider.IsDraggable = false ;

			_TopRightCell = ( ContainerCell ) WorkspaceCell.Divide( "TopRightCell", typeof( ContainerCell ), CellSide.Right, CellPercentage.OneThird ) ;
			_RightDivider = ( RightDivider ) WorkspaceCell.Divide( "RightDivider", typeof( RightDivider ), CellSide.Right ) ;
			// The right panel is halved here, where Keystone and Mansard give the bottom cell one
			// third.
			_BottomRightCell = ( ContainerCell ) _TopRightCell.Divide( "BottomRightCell", typeof( ContainerCell ), CellSide.Bottom, CellPercentage.OneHalf, WidthHardness.Hard, HeightHardness.Hard ) ;
			_UpDownDivider = ( UpDownDivider ) _TopRightCell.Divide( "UpDownDivider", typeof( UpDownDivider ), CellSide.Bottom ) ;
			// The guide link is made right after the up-down divider exists and before the palette
			// strip is created.
			_RightDivider.ArrowGuide.SetGuidingDivider( _UpDownDivider ) ;
			// The palette is split last, with the toolbar height as its size.
			_PaletteLeftCell = ( ContainerCell ) WorkspaceCell.Divide( "PaletteLeftCell", typeof( ContainerCell ), CellSide.Left, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft ) ;
		}
		
		/// <summary>
		/// These getters return the constructor's objects.
		/// </summary>
		public ContainerCell TopRightCell
		{
			get
			{
				return _TopRightCell ;
			}
		}
		
		public ContainerCell BottomRightCell
		{
			get
			{
				return _BottomRightCell ;
			}
		}
		
		public RightDivider RightDivider
		{
			get
			{
				return _RightDivider ;
			}
		}
		
		public UpDownDivider UpDownDivider
		{
			get
			{
				return _UpDownDivider ;
			}
		}
		
		public ContainerCell ToolbarCell
		{
			get
			{
				return _ToolbarCell ;
			}
		}
		
		public UpDivider ToolbarDivider
		{
			get
			{
				return _ToolbarDivider ;
			}
		}
		
		public ContainerCell PaletteLeftCell
		{
			get
			{
				return _PaletteLeftCell ;
			}
		}
	}
	
	[Toolbar]
	[PaletteLeft]
	[RightShutter]
	[MenubarAttribute]
	[LeftShutter]
	public class Lug : GridBag
	{
		/// <summary>
		/// This layout has matching left and right panels plus the palette strip.
		/// </summary>
		ContainerCell _LeftCell ;
		ContainerCell _RightCell ;
		LeftDivider _LeftDivider ;
		RightDivider _RightDivider ;
		ContainerCell _ToolbarCell ;
		UpDivider _ToolbarDivider ;
		ContainerCell _PaletteLeftCell ;
		
		public Lug()
		{
			MenubarCell = ( ContainerCell ) WorkspaceCell.Divide( "Menubar", typeof( ContainerCell ), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight ) ;
			_ToolbarCell = ( ContainerCell ) WorkspaceCell.Divide( "Toolbar", typeof( ContainerCell ), CellSide.Top, TackleBox.Sizes.ToolbarHeight ) ;
			_ToolbarDivider = ( UpDivider ) WorkspaceCell.Divide( "ToolbarDivider", typeof( UpDivider ), CellSide.Top ) ;
			_ToolbarDivider.IsDraggable = false ;

			// The left panel is split first here, which reverses Keystone's order, because the
			// right panel copies its width.
			_LeftCell = ( ContainerCell ) WorkspaceCell.Divide( "Left", typeof( ContainerCell ), CellSide.Left, CellPercentage.OneThird ) ;
			_LeftDivider = ( LeftDivider ) WorkspaceCell.Divide( "LeftDivider", typeof( LeftDivider ), CellSide.Left ) ;
			// The right panel receives the left panel's width as measured at this point. For
			// example, a left panel 300 units wide produces a request for a 300-unit right panel.
			_RightCell = ( ContainerCell ) WorkspaceCell.Divide( "Right", typeof( ContainerCell ), CellSide.Right, _LeftCell.Bounds.Width ) ;
			_RightDivider = ( RightDivider ) WorkspaceCell.Divide( "RightDivider", typeof( RightDivider ), CellSide.Right ) ;
			// The palette strip is split from the left after the left panel and its divider.
			_PaletteLeftCell = ( ContainerCell ) WorkspaceCell.Divide( "PaletteLeftCell", typeof( ContainerCell ), CellSide.Left, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft ) ;
		}
		
		/// <summary>
		/// These getters return the constructor's objects.
		/// </summary>
		public ContainerCell LeftCell
		{
			get
			{
				return _LeftCell ;
			}
		}
		
		public LeftDivider LeftDivider
		{
			get
			{
				return _LeftDivider ;
			}
		}
		
		public ContainerCell RightCell
		{
			get
			{
				return _RightCell ;
			}
		}
		
		public RightDivider RightDivider
		{
			get
			{
				return _RightDivider ;
			}
		}
		
		public ContainerCell ToolbarCell
		{
			get
			{
				return _ToolbarCell ;
			}
		}
		
		public UpDivider ToolbarDivider
		{
			get
			{
				return _ToolbarDivider ;
			}
		}
		
		public ContainerCell PaletteLeftCell
		{
			get
			{
				return _PaletteLeftCell ;
			}
		}
	}
	
	[RightShutter]
	[MenubarAttribute]
	[Toolbar]
	[PaletteLeft]
	[LeftShutter]
	[LeftShutterDivided]
	public class Lunette : GridBag
	{
		/// <summary>
		/// This layout has a split left panel, a single right panel and the palette strip.
		/// </summary>
		ContainerCell _TopLeftCell ;
		ContainerCell _BottomLeftCell ;
		ContainerCell _RightCell ;
		LeftDivider _LeftDivider ;
		RightDivider _RightDivider ;
		UpDownDivider _UpDownDivider ;
		ContainerCell _ToolbarCell ;
		UpDivider _ToolbarDivider ;
		ContainerCell _PaletteLeftCell ;
		
		public Lunette()
		{
			MenubarCell = ( ContainerCell ) WorkspaceCell.Divide( "Menubar", typeof( ContainerCell ), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight ) ;
			_ToolbarCell = ( ContainerCell ) WorkspaceCell.Divide( "Toolbar", typeof( ContainerCell ), CellSide.Top, TackleBox.Sizes.ToolbarHeight ) ;
			_ToolbarDivider = ( UpDivider ) WorkspaceCell.Divide( "ToolbarDivider", typeof( UpDivider ), CellSide.Top ) ;
			_ToolbarDivider.IsDraggable = false ;

			// The top-left cell is given one third with hard width and height before anything else
			// on the sides.
			_TopLeftCell = ( ContainerCell ) WorkspaceCell.Divide( "TopLeftCell", typeof( ContainerCell ), CellSide.Left, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard ) ;
			_LeftDivider = ( LeftDivider ) WorkspaceCell.Divide( "LeftDivider", typeof( LeftDivider ), CellSide.Left ) ;
			// As in Klingpost, the bottom cell takes two thirds, and the up-down divider is cut
			// from its top side.
			_BottomLeftCell = ( ContainerCell ) _TopLeftCell.Divide( "BottomLeftCell", typeof( ContainerCell ), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft ) ;
			_UpDownDivider = ( UpDownDivider ) _BottomLeftCell.Divide( "UpDownDivider", typeof( UpDownDivider ), CellSide.Top ) ;
			_RightCell = ( ContainerCell ) WorkspaceCell.Divide( "Right", typeof( ContainerCell ), CellSide.Right, _TopLeftCell.Bounds.Width ) ;
			_RightDivider = ( RightDivider ) WorkspaceCell.Divide( "RightDivider", typeof( RightDivider ), CellSide.Right ) ;

			// The guide link waits until the left divider and the up-down divider both exist.
			_LeftDivider.ArrowGuide.SetGuidingDivider( _UpDownDivider ) ;
			
			// The palette strip is split last, after both side panels.
			_PaletteLeftCell = ( ContainerCell ) WorkspaceCell.Divide( "PaletteLeftCell", typeof( ContainerCell ), CellSide.Left, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft ) ;
		}
		
		/// <summary>
		/// These getters return the constructor's objects.
		/// </summary>
		public ContainerCell TopLeftCell
		{
			get
			{
				return _TopLeftCell ;
			}
		}
		
		public ContainerCell BottomLeftCell
		{
			get
			{
				return _BottomLeftCell ;
			}
		}
		
		public ContainerCell RightCell
		{
			get
			{
				return _RightCell ;
			}
		}
		
		public LeftDivider LeftDivider
		{
			get
			{
				return _LeftDivider ;
			}
		}
		
		public UpDownDivider UpDownDivider
		{
			get
			{
				return _UpDownDivider ;
			}
		}
		
		public RightDivider RightDivider
		{
			get
			{
				return _RightDivider ;
			}
		}
		
		public ContainerCell ToolbarCell
		{
			get
			{
				return _ToolbarCell ;
			}
		}
		
		public UpDivider ToolbarDivider
		{
			get
			{
				return _ToolbarDivider ;
			}
		}
		
		public ContainerCell PaletteLeftCell
		{
			get
			{
				return _PaletteLeftCell ;
			}
		}
	}
	
	[Toolbar]
	[RightShutter]
	[RightShutterDivided]
	[LeftShutter]
	[MenubarAttribute]
	public class Mansard : GridBag
	{
		/// <summary>
		/// This layout is Keystone without the second toolbar and the basement.
		/// </summary>
		ContainerCell _TopRightCell ;
		ContainerCell _BottomRightCell ;
		RightDivider _RightDivider ;
		UpDownDivider _UpDownDivider ;
		ContainerCell _LeftCell ;
		LeftDivider _LeftDivider ;
		ContainerCell _ToolbarCell ;
		UpDivider _ToolbarDivider ;
		
		public Mansard()
		{
			// There is only one toolbar, and its divider is again made non-draggable.
			MenubarCell = ( ContainerCell ) WorkspaceCell.Divide( "Menubar", typeof( ContainerCell ), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight ) ;
			_ToolbarCell = ( ContainerCell ) WorkspaceCell.Divide( "Toolbar", typeof( ContainerCell ), CellSide.Top, TackleBox.Sizes.ToolbarHeight ) ;
			_ToolbarDivider = ( UpDivider ) WorkspaceCell.Divide( "ToolbarDivider", typeof( UpDivider ), CellSide.Top ) ;
			_ToolbarDivider.IsDraggable = false ;

			_TopRightCell = ( ContainerCell )WorkspaceCell.Divide( "TopRightCell", typeof( ContainerCell ), CellSide.Right, CellPercentage.OneThird ) ;
			_RightDivider = ( RightDivider )WorkspaceCell.Divide( "RightDivider", typeof( RightDivider ), CellSide.Right ) ;
			// The bottom-right cell is one third of the top-right cell, with hard sizes, as in
			// Keystone.
			_BottomRightCell = ( ContainerCell ) _TopRightCell.Divide( "BottomRightCell", typeof( ContainerCell ), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard ) ;
			_UpDownDivider = ( UpDownDivider ) _TopRightCell.Divide( "UpDownDivider", typeof( UpDownDivider ), CellSide.Bottom ) ;
			
			// The width is read once, after the right panel's bottom third has been split off.
			_LeftCell = ( ContainerCell ) WorkspaceCell.Divide( "Left", typeof( ContainerCell ), CellSide.Left, _TopRightCell.Bounds.Width ) ;
			_LeftDivider = ( LeftDivider ) WorkspaceCell.Divide( "LeftDivider", typeof( LeftDivider ), CellSide.Left ) ;
			
			_RightDivider.ArrowGuide.SetGuidingDivider( _UpDownDivider ) ;
		}
		
		/// <summary>
		/// These getters return the objects created in the constructor.
		/// </summary>
		public ContainerCell TopRightCell
		{
			get
			{
				return _TopRightCell ;
			}
		}
		
		public ContainerCell BottomRightCell
		{
			get
			{
				return _BottomRightCell ;
			}
		}
		
		public RightDivider RightDivider
		{
			get
			{
				return _RightDivider ;
			}
		}
		
		public UpDownDivider UpDownDivider
		{
			get
			{
				return _UpDownDivider ;
			}
		}
		
		public ContainerCell LeftCell
		{
			get
			{
				return _LeftCell ;
			}
		}
		
		public LeftDivider LeftDivider
		{
			get
			{
				return _LeftDivider ;
			}
		}
		
		public ContainerCell ToolbarCell
		{
			get
			{
				return _ToolbarCell ;
			}
		}
		
		public UpDivider ToolbarDivider
		{
			get
			{
				return _ToolbarDivider ;
			}
		}
	}
}
