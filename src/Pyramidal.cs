/*
 * Builds a fixed window layout. The constructor carves named cells out of WorkspaceCell in a set
 * order: first a menubar, then two toolbars, each followed by a non-draggable divider at the top.
 * It then adds a one-third right shutter with its divider and a palette strip on the right. The
 * cells and dividers are kept in private fields and exposed through get-only properties, so
 * callers place content into them after construction.
 */
using System.Windows.Forms;

namespace quavono
{
  /// <summary>
  /// GridBag features a Menubar and two Toolbars at top, a RightShutter and a
  /// PaletteRight on the right.
  /// </summary>
  [PaletteRight]
  [Menubar]
  [RightShutter]
  [Toolbar]
  [DualToolbar]
  public class Pyramidal : GridBag
  {
    private ContainerCell _RightCell;
    private RightDivider _RightDivider;

    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;

    private ContainerCell _Toolbar2Cell;
    private UpDivider _Toolbar2Divider;

    private ContainerCell _PaletteRightCell;

    /// <summary>
    /// Create a new Pyramidal architecture
    /// </summary>
    public Pyramidal()
    {
      // Each Divide result is cast to the class given in its typeof argument, so the two must be
      // changed together or the cast throws.
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar",
        typeof(ContainerCell), CellSide.Top,
        MenuStyleRegistry.Default.MenubarHeight);

      _ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar",
        typeof(ContainerCell), CellSide.Top,
        TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider",
        typeof(UpDivider), CellSide.Top);
      // Turns off dragging for the divider placed after the first toolbar; the second toolbar's
      // divider gets the same setting below.
      _ToolbarDivider.IsDraggable = false;

      // Second toolbar:
      _Toolbar2Cell = (ContainerCell)WorkspaceCell.Divide("Toolbar2",
        typeof(ContainerCell), CellSide.Top,
        TackleBox.Sizes.ToolbarHeight);
      _Toolbar2Divider = (UpDivider)WorkspaceCell.Divide("Toolbar2Divider",
        typeof(UpDivider), CellSide.Top);
      _Toolbar2Divider.IsDraggable = false;

      _RightCell = (ContainerCell)WorkspaceCell.Divide("Right",
        typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
      _RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider",
        typeof(RightDivider), CellSide.Right);

      // Uses the toolbar height as the palette's width on the right side, with hard width and soft
      // height, unlike the right shutter, which is sized by a percentage.
      _PaletteRightCell = (ContainerCell)WorkspaceCell.Divide("PaletteRightCell",
        typeof(ContainerCell), CellSide.Right, TackleBox.Sizes.ToolbarHeight,
        WidthHardness.Hard, HeightHardness.Soft);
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

    public ContainerCell PaletteRightCell
    {
      get
      {
        return _PaletteRightCell;
      }
    }
  }
}
