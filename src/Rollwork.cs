using System.Windows.Forms;

namespace quavono
{
  /// <summary>
  /// GridBag featuring a Menubar and two Toolbars at top, a divided
  /// LeftShutter on the left-hand side and a RightShutter on the right-hand side
  /// </summary>
  [LeftShutterDivided]
  [PaletteLeft]
  [Menubar]
  [Toolbar]
  [DualToolbar]
  [LeftShutter]
  [RightShutter]
  public class Rollwork : GridBag
  {
    /// <summary>
    /// These fields are set only in the constructor, so each getter below returns the same cell or
    /// divider for the life of this layout.
    /// </summary>
    private ContainerCell _TopLeftCell;
    private ContainerCell _BottomLeftCell;
    private ContainerCell _RightCell;
    private LeftDivider _LeftDivider;
    private RightDivider _RightDivider;
    private UpDownDivider _UpDownDivider;

    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;
    
    private ContainerCell _Toolbar2Cell;
    private UpDivider _Toolbar2Divider;

    private ContainerCell _PaletteLeftCell;

    public Rollwork()
      : base()
    {
      // Each Top division is taken from WorkspaceCell in call order, so the menubar comes first,
      // then each toolbar with its divider.
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar",
        typeof(ContainerCell), CellSide.Top,
        MenuStyleRegistry.Default.MenubarHeight);

      _ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar",
        typeof(ContainerCell), CellSide.Top,
        TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider",
        typeof(UpDivider), CellSide.Top);
      // Not draggable, so the toolbar keeps ToolbarHeight.
      _ToolbarDivider.IsDraggable = false;

      _Toolbar2Cell = (ContainerCell)WorkspaceCell.Divide("Toolbar2",
        typeof(ContainerCell), CellSide.Top,
        TackleBox.Sizes.ToolbarHeight);
      _Toolbar2Divider = (UpDivider)WorkspaceCell.Divide("Toolbar2Divider",
        typeof(UpDivider), CellSide.Top);
      _Toolbar2Divider.IsDraggable = false;

      // The left shutter is divided before the right one, because the right shutter copies its
      // width.
      _TopLeftCell = (ContainerCell)WorkspaceCell.Divide("TopLeftCell",
        typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird,
        WidthHardness.Hard, HeightHardness.Hard);
      _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider",
        typeof(LeftDivider), CellSide.Left);
      // The bottom left cell takes two thirds of the shutter's height. In a 600-high shutter, that
      // is 400 at the bottom and 200 at the top.
      _BottomLeftCell = (ContainerCell)_TopLeftCell.Divide("BottomLeftCell",
        typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds,
        WidthHardness.Hard, HeightHardness.Soft);
      // Carved from the top of BottomLeftCell, so the divider's height comes out of the larger
      // bottom cell and not out of TopLeftCell.
      _UpDownDivider = (UpDownDivider)_BottomLeftCell.Divide("UpDownDivider",
        typeof(UpDownDivider), CellSide.Top);

      // Copies the left shutter's width, rather than passing OneThird, because a third of the
      // narrower remaining workspace would be smaller. Splitting TopLeftCell vertically above does
      // not change this width. The value is read once, so later drags are not mirrored.
      _RightCell = (ContainerCell)WorkspaceCell.Divide("Right",
        typeof(ContainerCell), CellSide.Right, _TopLeftCell.Bounds.Width);
      _RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider",
        typeof(RightDivider), CellSide.Right);

      // _LeftDivider is associated to the _UpDownDivider:
      _LeftDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);

      // Width is ToolbarHeight, so the palette is as thick as a toolbar. It is divided after both
      // shutters, so their widths are already fixed.
      _PaletteLeftCell = (ContainerCell)
        WorkspaceCell.Divide("PaletteLeftCell", 
        typeof(ContainerCell), CellSide.Left, TackleBox.Sizes.ToolbarHeight,
        WidthHardness.Hard, HeightHardness.Soft);
    }

    /// <summary>
    /// Gets the Cell located on the top left-hand side of the divided LeftShutter
    /// </summary>
    public ContainerCell TopLeftCell
    {
      get
      {
        return _TopLeftCell;
      }
    }

    /// <summary>
    /// Gets the Cell located on the bottom left-hand side of the divided
    /// LeftShutter
    /// </summary>
    public ContainerCell BottomLeftCell
    {
      get
      {
        return _BottomLeftCell;
      }
    }

    /// <summary>
    /// Gets the Cell that constitutes the RightShutter
    /// </summary>
    public ContainerCell RightCell
    {
      get
      {
        return _RightCell;
      }
    }

    /// <summary>
    /// Gets the LeftDivider at the right side of the TopLeftCell that is moved
    /// horizontally to modify the width of the LeftShutter
    /// </summary>
    public LeftDivider LeftDivider
    {
      get
      {
        return _LeftDivider;
      }
    }

    /// <summary>
    /// Gets the UpDownDivider that is moved vertically to change either the
    /// TopLeftCell or the BottomLeftCell
    /// </summary>
    public UpDownDivider UpDownDivider
    {
      get
      {
        return _UpDownDivider;
      }
    }

    /// <summary>
    /// Gets the RightDivider that is used to modify the width of the RightCell
    /// </summary>
    public RightDivider RightDivider
    {
      get
      {
        return _RightDivider;
      }
    }

    public ContainerCell ToolbarCell
    {
      get
      {
        return _ToolbarCell;
      }
    }

    public UpDivider ToolbarDivider
    {
      get
      {
        return _ToolbarDivider;
      }
    }

    public ContainerCell Toolbar2Cell
    {
      get
      {
        return _Toolbar2Cell;
      }
    }

    public UpDivider Toolbar2Divider
    {
      get
      {
        return _Toolbar2Divider;
      }
    }

    public ContainerCell PaletteLeftCell
    {
      get
      {
        return _PaletteLeftCell;
      }
    }
  }
}
