using System.Windows.Forms;

namespace quavono
{
  /// <summary>
  /// Rib features a vertically divided RightShutter of the
  /// <see cref="quavono.GridBag">GridBag</see> architecture on the right-hand
  /// side, a PaletteRight, a Menubar and two Toolbars.
  /// </summary>
  [PaletteRight]
  [RightShutter]
  [Menubar]
  [Toolbar]
  [DualToolbar]
  [RightShutterDivided]
  public class Rib : GridBag
  {
    /// <summary>
    /// These fields are set only in the constructor, so each getter below returns the same cell or
    /// divider for the life of this layout.
    /// </summary>
    private ContainerCell _TopRightCell;
    private ContainerCell _BottomRightCell;
    private RightDivider _RightDivider;
    private UpDownDivider _UpDownDivider;

    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;

    private ContainerCell _Toolbar2Cell;
    private UpDivider _Toolbar2Divider;

    private ContainerCell _PaletteRightCell;

    public Rib()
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
    
      // The right shutter takes a third of the width below the top strips. It is divided before
      // the palette, so the palette does not reduce that third.
      _TopRightCell = (ContainerCell)
        WorkspaceCell.Divide("TopRightCell", 
        typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
      _RightDivider = (RightDivider)
        WorkspaceCell.Divide("RightDivider", 
        typeof(RightDivider), CellSide.Right);
      // OneHalf of TopRightCell gives the two equal halves. For a 600-high shutter, each half gets
      // 300 before the divider is taken from the top half.
      _BottomRightCell = (ContainerCell)_TopRightCell.Divide("BottomRightCell", 
        typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneHalf,
        WidthHardness.Hard, HeightHardness.Hard);
      // Cut from the bottom of TopRightCell after BottomRightCell exists, so it lies between the
      // halves. It must exist before the guiding link below is set.
      _UpDownDivider = (UpDownDivider)_TopRightCell.Divide("UpDownDivider", 
        typeof(UpDownDivider), CellSide.Bottom);

      // _RightDivider is associated to the _UpDownDivider:
      _RightDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);

      // Width is ToolbarHeight, so the palette is as thick as a toolbar. It is divided last, from
      // the remaining workspace, not from the shutter.
      _PaletteRightCell = 
        (ContainerCell)WorkspaceCell.Divide("PaletteRightCell", 
        typeof(ContainerCell), CellSide.Right, TackleBox.Sizes.ToolbarHeight,
        WidthHardness.Hard, HeightHardness.Soft);
    }

    /// <summary>
    /// Gets the Cell on the top-right-hand side of the nook.
    /// </summary>
    /// <value>A Cell</value>
    public ContainerCell TopRightCell
    {
      get
      {
        return _TopRightCell;
      }
    }

    /// <summary>
    /// Gets the Cell on the bottom-right-hand side of the nook.
    /// </summary>
    /// <value>A Cell</value>
    public ContainerCell BottomRightCell
    {
      get
      {
        return _BottomRightCell;
      }
    }

    /// <summary>
    /// Gets the RightDivider that is moved horizontally to move the nook's width
    /// to the left or to the right
    /// </summary>
    public RightDivider RightDivider
    {
      get
      {
        return _RightDivider;
      }
    }

    /// <summary>
    /// Gets the UpDownDivider that is moved vertically to the top or the bottom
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
