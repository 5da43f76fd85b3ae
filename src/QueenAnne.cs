/*
 * Lays out a window with a menubar, two toolbars, a left palette and a right shutter split into
 * top and bottom halves, all carved from WorkspaceCell in the constructor. The right shutter is
 * first taken as one third of the workspace, then its own cell is divided to give the bottom half
 * and a divider between the halves. The RightDivider is then told to guide that inner divider,
 * which needs both to exist first. Each cell and divider is held in a private field set only here
 * and exposed through a get-only property.
 */
using System.Windows.Forms;

namespace quavono
{
  /// <summary>
  /// A RightShutterDivided that is vertically divided into two halves
  /// </summary>
  [PaletteLeft]
  [Menubar]
  [Toolbar]
  [DualToolbar]
  [RightShutter]
  [RightShutterDivided]
  public class QueenAnne : GridBag
  {
    private ContainerCell _TopRightCell;
    private ContainerCell _BottomRightCell;
    private RightDivider _RightDivider;
    private UpDownDivider _UpDownDivider;

    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;

    private ContainerCell _Toolbar2Cell;
    private UpDivider _Toolbar2Divider;

    private ContainerCell _PaletteLeftCell;

    public QueenAnne()
      : base()
    {
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar",
        typeof(ContainerCell), CellSide.Top,
        MenuStyleRegistry.Default.MenubarHeight);

      _ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar",
        typeof(ContainerCell), CellSide.Top,
        TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider",
        typeof(UpDivider), CellSide.Top);
      _ToolbarDivider.IsDraggable = false;

      _Toolbar2Cell = (ContainerCell)WorkspaceCell.Divide("Toolbar2",
        typeof(ContainerCell), CellSide.Top,
        TackleBox.Sizes.ToolbarHeight);
      _Toolbar2Divider = (UpDivider)WorkspaceCell.Divide("Toolbar2Divider",
        typeof(UpDivider), CellSide.Top);
      _Toolbar2Divider.IsDraggable = false;

      _TopRightCell = (ContainerCell)WorkspaceCell.Divide("TopRightCell",
        typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
      _RightDivider = (RightDivider)WorkspaceCell.Divide("RightDivider",
        typeof(RightDivider), CellSide.Right);
      // Divides _TopRightCell itself rather than the workspace, so the bottom half lies inside the
      // right shutter, with hard width and height.
      _BottomRightCell = (ContainerCell)_TopRightCell.Divide("BottomRightCell",
        typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneHalf,
        WidthHardness.Hard, HeightHardness.Hard);
      // The UpDownDivider is also cut from _TopRightCell on the bottom side, after
      // BottomRightCell, and must exist before the guiding link set just below.
      _UpDownDivider = (UpDownDivider)_TopRightCell.Divide("UpDownDivider",
        typeof(UpDownDivider), CellSide.Bottom);

      // _RightDivider is associated to the _UpDownDivider:
      _RightDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);

      // The left palette is cut last, taking the toolbar height as a hard width from the left
      // side.
      _PaletteLeftCell = (ContainerCell)WorkspaceCell.Divide("PaletteLeftCell",
        typeof(ContainerCell), CellSide.Left, TackleBox.Sizes.ToolbarHeight,
        WidthHardness.Hard, HeightHardness.Soft);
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
    public UpDownDivider UpDownDivider
    {
      get
      {
        return _UpDownDivider;
      }
    }

    /// <summary>
    /// Like the properties above, these return the references stored by the constructor; there are
    /// no setters.
    /// </summary>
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
