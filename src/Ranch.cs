using System.Windows.Forms;

namespace quavono
{
  /// <summary>
  /// An architecture featuring a Menubar, two Toolbars, a divided LeftShutter,
  /// a divided RightShutter and a Basement
  /// </summary>
  [PaletteLeft]
  [LeftShutter]
  [Menubar]
  [Toolbar]
  [DualToolbar]
  [RightShutter]
  [Basement]
  [LeftShutterDivided]
  [RightShutterDivided]
  public class Ranch : GridBag
  {
    /// <summary>
    /// These fields are set only in the constructor, so each getter below returns the same cell or
    /// divider for the life of this layout.
    /// </summary>
    private ContainerCell _TopRightCell;
    private ContainerCell _BottomRightCell;
    private RightDivider _RightDivider;
    private UpDownDivider _RightUpDownDivider;
    private LeftDivider _LeftDivider;
    private ContainerCell _TopLeftCell;
    private ContainerCell _BottomLeftCell;
    private UpDownDivider _LeftUpDownDivider;

    private ContainerCell _BasementCell;
    private DownDivider _BasementDivider;

    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;

    private ContainerCell _Toolbar2Cell;
    private UpDivider _Toolbar2Divider;

    private ContainerCell _PaletteLeftCell;

    /// <summary>
    /// Create a new Ranch architecture
    /// </summary>
    public Ranch()
      : base()
    {
      // Each Top division is taken from WorkspaceCell in call order, so the menubar comes first,
      // then each toolbar with its divider. The shutters and basement are cut from what is left.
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

      // Here the right shutter is divided first, and the left one copies its width.
      _TopRightCell = (ContainerCell)WorkspaceCell.Divide("TopRightCell",
        typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
      _RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider",
        typeof(RightDivider), CellSide.Right);
      // The bottom right cell takes one third of the shutter's height. In a 600-high shutter, that
      // is 200 at the bottom, leaving 400 at the top before the divider.
      _BottomRightCell = (ContainerCell)_TopRightCell.Divide("BottomRightCell",
        typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird,
        WidthHardness.Hard, HeightHardness.Hard);
      // Carved from TopRightCell after BottomRightCell, so it lies between the two right cells.
      _RightUpDownDivider = (UpDownDivider)_TopRightCell.Divide("RightUpDownDivider",
        typeof(UpDownDivider), CellSide.Bottom);

      // Reuses the right shutter's width instead of OneThird, because a third of the narrower
      // remaining workspace would be smaller. The value is read once, so the two sides are equal
      // only at construction.
      _TopLeftCell = (ContainerCell)WorkspaceCell.Divide("TopLeftCell",
        typeof(ContainerCell), CellSide.Left, _TopRightCell.Bounds.Width,
        WidthHardness.Hard, HeightHardness.Hard);
      _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider",
        typeof(LeftDivider), CellSide.Left);
      // The left side mirrors the right one: the bottom left cell takes two thirds. In a 600-high
      // shutter, that is 400 at the bottom and 200 at the top.
      _BottomLeftCell = (ContainerCell)_TopLeftCell.Divide("BottomLeftCell",
        typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds,
        WidthHardness.Hard, HeightHardness.Soft);
      // Here the divider is carved from the top of BottomLeftCell, not from TopLeftCell, so it
      // takes its height out of the larger bottom cell.
      _LeftUpDownDivider = (UpDownDivider)_BottomLeftCell.Divide("LeftUpDownDivider",
        typeof(UpDownDivider), CellSide.Top);

      // _RightDivider is associated to the _RightUpDownDivider:
      _RightDivider.ArrowGuide.SetGuidingDivider(_RightUpDownDivider);
      // Same pairing for the left side. Both dividers must already exist, so this stays after
      // LeftUpDownDivider is created.
      _LeftDivider.ArrowGuide.SetGuidingDivider(_LeftUpDownDivider);

      // Width is ToolbarHeight, so the palette is as thick as a toolbar. It is divided after both
      // shutters, so their widths are not reduced by it.
      _PaletteLeftCell = (ContainerCell)WorkspaceCell.Divide("PaletteLeftCell",
        typeof(ContainerCell), CellSide.Left, TackleBox.Sizes.ToolbarHeight,
        WidthHardness.Hard, HeightHardness.Soft);

      // Divided last, so the basement takes a third of the height of what remains of WorkspaceCell
      // after the shutters and palette are cut out.
      _BasementCell = (ContainerCell)WorkspaceCell.Divide("Basement",
        typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
      _BasementDivider = (DownDivider)WorkspaceCell.Divide("BasementDivider",
        typeof(DownDivider), CellSide.Bottom);
    }

    /// <summary>
    /// Gets the ContainerCell in the top right position of RightShutterDivided
    /// </summary>
    public ContainerCell TopRightCell
    {
      get
      {
        return _TopRightCell;
      }
    }

    /// <summary>
    /// Gets the ContainerCell in the bottom right position of RightShutterDivided
    /// </summary>
    public ContainerCell BottomRightCell
    {
      get
      {
        return _BottomRightCell;
      }
    }

    /// <summary>
    /// Gets the RightDivider being used as guide for the movements of the
    /// UpDownDivider
    /// </summary>
    public RightDivider RightDivider
    {
      get
      {
        return _RightDivider;
      }
    }

    /// <summary>
    /// Gets the UpDownDivider separating the TopRightCell from the
    /// BottomRightCell
    /// </summary>
    public UpDownDivider RightUpDownDivider
    {
      get
      {
        return _RightUpDownDivider;
      }
    }

    /// <summary>
    /// Gets the LeftDivider being used as guide for the movements of the
    /// UpDownDivider
    /// </summary>
    public LeftDivider LeftDivider
    {
      get
      {
        return _LeftDivider;
      }
    }

    /// <summary>
    /// Gets the ContainerCell in the top left position of LeftShutterDivided
    /// </summary>
    public ContainerCell TopLeftCell
    {
      get
      {
        return _TopLeftCell;
      }
    }

    /// <summary>
    /// Gets the ContainerCell in the bottom left position of LeftShutterDivided
    /// </summary>
    public ContainerCell BottomLeftCell
    {
      get
      {
        return _BottomLeftCell;
      }
    }

    /// <summary>
    /// Gets the UpDownDivider separating the TopLeftCell from the
    /// BottomLeftCell
    /// </summary>
    public UpDownDivider LeftUpDownDivider
    {
      get
      {
        return _LeftUpDownDivider;
      }
    }

    /// <summary>
    /// Gets the Cell located at the bottom of the "Ranch" architecture
    /// </summary>
    public ContainerCell BasementCell
    {
      get
      {
        return _BasementCell;
      }
    }

    /// <summary>
    /// Gets the BasementDivider separating the BasementCell from the GridBag's
    /// Cells
    /// </summary>
    public DownDivider BasementDivider
    {
      get
      {
        return _BasementDivider;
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
