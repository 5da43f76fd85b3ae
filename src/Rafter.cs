using System.Windows.Forms;

namespace quavono
{
  /// <summary>
  /// GridBag features a Menubar and a Toolbar at top, and a LeftShutter and a
  /// RightShutter of equal width.
  /// </summary>
  [Menubar]
  [Toolbar]
  [DualToolbar]
  [PaletteLeft]
  [RightShutter]
  [LeftShutter]
  public class Rafter : GridBag
  {
    /// <summary>
    /// These fields are set only in the constructor, so each getter below returns the same cell or
    /// divider for the life of this layout.
    /// </summary>
    private ContainerCell _LeftCell;
    private ContainerCell _RightCell;
    private LeftDivider _LeftDivider;
    private RightDivider _RightDivider;

    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;

    private ContainerCell _Toolbar2Cell;
    private UpDivider _Toolbar2Divider;

    private ContainerCell _PaletteLeftCell;

    /// <summary>
    /// Create a "Rafter" architecture
    /// </summary>
    public Rafter()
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

      // The left shutter must be divided before the right one, whose width is copied from it.
      _LeftCell = (ContainerCell)WorkspaceCell.Divide("Left",
        typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
      _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider",
        typeof(LeftDivider), CellSide.Left);

      // Copying the left cell's width, rather than passing OneThird again, keeps the shutters
      // equal. After a 300-wide left cell is taken from 900, a third of the remaining 600 would
      // give only 200. The width is read once here, so later drags of either divider are not
      // mirrored.
      _RightCell = (ContainerCell)WorkspaceCell.Divide("Right",
        typeof(ContainerCell), CellSide.Right, _LeftCell.Bounds.Width);
      _RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider",
        typeof(RightDivider), CellSide.Right);

      // Divide a certain width from the left without shifting the other cells
      // of GridBag:
      _PaletteLeftCell = (ContainerCell)WorkspaceCell.Divide("PaletteLeftCell",
        typeof(ContainerCell), CellSide.Left, TackleBox.Sizes.ToolbarHeight,
        WidthHardness.Hard, HeightHardness.Soft);
    }

    /// <summary>
    /// Gets the ContainerCell that constitutes the LeftShutter (drawn on
    /// the left-hand side of the LeftShutter's Divider).
    /// </summary>
    public ContainerCell LeftCell
    {
      get
      {
        return _LeftCell;
      }
    }

    /// <summary>
    /// Gets LeftDivider that is used to modify the width of the Shutter
    /// </summary>
    public LeftDivider LeftDivider
    {
      get
      {
        return _LeftDivider;
      }
    }

    /// <summary>
    /// Gets the ContainerCell that constitutes the RightShutter
    /// </summary>
    public ContainerCell RightCell
    {
      get
      {
        return _RightCell;
      }
    }

    /// <summary>
    /// Gets the RightDivider that is used to modify the width of the RightShutter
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

    /// <summary>
    /// Width equals ToolbarHeight; the cell is divided after both shutters, as its constructor
    /// comment states.
    /// </summary>
    public ContainerCell PaletteLeftCell
    {
      get
      {
        return _PaletteLeftCell;
      }
    }
  }
}
