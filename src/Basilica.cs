/*
 * Builds a layout by cutting WorkspaceCell, in order, into a menubar and a toolbar along the top,
 * left and right container cells, a palette cell sized by the toolbar height, and a basement along
 * the bottom. Each of these gets a divider except the menubar and the palette. The right cell's
 * size is taken from the left cell's width, so the left split must run first. The class attributes
 * name the same parts the constructor builds.
 */
using System.Windows.Forms;

namespace quavono {
  #region Basilica
  /// <summary>The Basilica layout.</summary>
  [BasementAttribute]
  [MenubarAttribute]
  [PaletteRight]
  [Toolbar]
  [LeftShutter]
  [RightShutter]
  public class Basilica : GridBag {
    #region Fields
    ContainerCell _LeftCell;
    LeftDivider _LeftDivider;
    ContainerCell _RightCell;
    RightDivider _RightDivider;
      
    ContainerCell _BasementCell;
    DownDivider _BasementDivider;

    ContainerCell _ToolbarCell;
    UpDivider _ToolbarDivider;

    /// <summary>
    /// _PaletteRightCell has no divider of its own; its Divide call passes
    /// TackleBox.Sizes.ToolbarHeight as the size, with a hard width and a soft height.
    /// </summary>
    ContainerCell _PaletteRightCell;
    #endregion
    #region Construction
    public Basilica() {
      // Make Menubar
      MenubarCell = WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight) as ContainerCell;
      

      // Make toolbar
      _ToolbarCell = WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight) as ContainerCell;
      _ToolbarDivider = WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top) as UpDivider;
      // Turns dragging off for the toolbar's divider only; the left, right and basement dividers
      // are left as Divide created them.
      _ToolbarDivider.IsDraggable = false;

      // Make LeftCell
      _LeftCell = WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird) as ContainerCell;
      _LeftDivider = WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left) as LeftDivider;
      
      // Make RightCell
      _RightCell = WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, LeftCell.Bounds.Width) as ContainerCell;
      _RightDivider = WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right) as RightDivider;


      // Make PaletteRight
      _PaletteRightCell = WorkspaceCell.Divide("PaletteRightCell", 
        typeof(ContainerCell), CellSide.Right, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft) as ContainerCell;
      
      // Make BasementCell
      _BasementCell = WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird) as ContainerCell;
      _BasementDivider = WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom) as DownDivider;
    }
    #endregion Construction
    #region Public 
    public ContainerCell LeftCell {
      get { return _LeftCell; }
    }
    public LeftDivider LeftDivider {
      get { return _LeftDivider; }
    }
    /// <summary>
    /// Its requested width was LeftCell.Bounds.Width, read once in the constructor: with a 240-wide
    /// left cell at that moment, 240 is passed to Divide.
    /// </summary>
    public ContainerCell RightCell {
      get { return _RightCell; }
    }
    public RightDivider RightDivider {
      get { return _RightDivider; }
    }
    public DownDivider BasementDivider {
      get { return _BasementDivider; }
    }
    public ContainerCell BasementCell {
      get { return _BasementCell; }
    }
    public ContainerCell ToolbarCell {
      get { return _ToolbarCell; }
    }
    public UpDivider ToolbarDivider {
      get { return _ToolbarDivider; }
    }
    public ContainerCell PaletteRightCell {
      get { return _PaletteRightCell; }
    }
    #endregion
  }
  #endregion
}
