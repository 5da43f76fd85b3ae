using System.Windows.Forms;

namespace quavono
{
  /// <summary>
  /// GridBag features a Menubar and a Toolbar at top, and a LeftShutterDivided
  /// that is vertically divided into two equal halves.
  /// </summary>
  [Menubar]
  [Toolbar]
  [DualToolbar]
  [PaletteRight]
  [LeftShutter]
  [LeftShutterDivided]
  public class Purlin : GridBag
  {
    /// <summary>
    /// These fields are set only in the constructor, so each getter below returns the same cell or
    /// divider for the life of this layout.
    /// </summary>
    private ContainerCell _TopLeftCell;
    private ContainerCell _BottomLeftCell;
    private LeftDivider _LeftDivider;
    private UpDownDivider _UpDownDivider;

    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;

    private ContainerCell _Toolbar2Cell;
    private UpDivider _Toolbar2Divider;

    private ContainerCell _PaletteRightCell;

    public Purlin()
      : base()
    {
      // Each Top division is taken from WorkspaceCell in call order: menubar, toolbar, its
      // divider, second toolbar, its divider. Reordering these calls reorders the strips.
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar",
        typeof(ContainerCell), CellSide.Top,
        MenuStyleRegistry.Default.MenubarHeight);

      _ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar",
        typeof(ContainerCell), CellSide.Top,
        TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider",
        typeof(UpDivider), CellSide.Top);
      // Not draggable, so the user cannot resize the toolbar away from ToolbarHeight.
      _ToolbarDivider.IsDraggable = false;

      _Toolbar2Cell = (ContainerCell)WorkspaceCell.Divide("Toolbar2",
        typeof(ContainerCell), CellSide.Top,
        TackleBox.Sizes.ToolbarHeight);
      _Toolbar2Divider = (UpDivider)WorkspaceCell.Divide("Toolbar2Divider",
        typeof(UpDivider), CellSide.Top);
      _Toolbar2Divider.IsDraggable = false;

      // The left shutter takes a third of the width that remains below the top strips.
      _TopLeftCell = (ContainerCell)WorkspaceCell.Divide("TopLeftCell",
        typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
      _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider",
        typeof(LeftDivider), CellSide.Left);
      // OneHalf of TopLeftCell gives the two equal halves. For a 600-high shutter, each half gets
      // 300, and the top half then loses the divider's height.
      _BottomLeftCell = (ContainerCell)_TopLeftCell.Divide("BottomLeftCell",
        typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneHalf,
        WidthHardness.Hard, HeightHardness.Hard);
      // Carved from the bottom of TopLeftCell after BottomLeftCell exists, so it lies between the
      // two halves.
      _UpDownDivider = (UpDownDivider)_TopLeftCell.Divide("UpDownDivider",
        typeof(UpDownDivider), CellSide.Bottom);

      // _LeftDivider is associated to the _UpDownDivider:
      _LeftDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);

      // The width is ToolbarHeight, so the vertical palette is as thick as a horizontal toolbar.
      // It is divided last, so it comes from the remaining workspace and not from the shutter.
      _PaletteRightCell = (ContainerCell)WorkspaceCell.Divide("PaletteRightCell",
        typeof(ContainerCell), CellSide.Right, TackleBox.Sizes.ToolbarHeight,
        WidthHardness.Hard, HeightHardness.Soft);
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
    /// Gets the UpDownDivider separating the TopLeftCell from the
    /// BottomLeftCell
    /// </summary>
    public UpDownDivider UpDownDivider
    {
      get
      {
        return _UpDownDivider;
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
