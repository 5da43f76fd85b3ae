/*
 * Builds a layout with a menubar, two stacked toolbars each followed by a non-draggable divider,
 * and a narrow left palette cell. All of these are requested from the top and left sides of
 * WorkspaceCell in the constructor. No arrow guides are linked, and the palette has no divider
 * field.
 */
using System.Runtime.CompilerServices;

namespace quavono
{
  [Menubar]
  [Toolbar]
  [DualToolbar]
  [PaletteLeft]
  public class Norman : GridBag
  {
    private ContainerCell _ToolbarCell;
    private UpDivider _ToolbarDivider;
    private ContainerCell _Toolbar2Cell;
    private UpDivider _Toolbar2Divider;
    private ContainerCell _PaletteLeftCell;
    public Norman() : base()
    {
      MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
      _ToolbarCell = (ContainerCell)WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
      _ToolbarDivider = (UpDivider)WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
      _ToolbarDivider.IsDraggable = false;
      // Both toolbars use the same TackleBox.Sizes.ToolbarHeight, and each top request follows the
      // previous one in call order.
      _Toolbar2Cell = (ContainerCell)WorkspaceCell.Divide("Toolbar2", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
      _Toolbar2Divider = (UpDivider)WorkspaceCell.Divide("Toolbar2Divider", typeof(UpDivider), CellSide.Top);
      _Toolbar2Divider.IsDraggable = false;
      // The palette width reuses the toolbar height value, with a hard width and a soft height
      // passed to Divide.
      _PaletteLeftCell = (ContainerCell)WorkspaceCell.Divide("PaletteLeftCell", typeof(ContainerCell), CellSide.Left, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);
    }

    public ContainerCell ToolbarCell {get {return _ToolbarCell;}}
    public UpDivider ToolbarDivider {get {return _ToolbarDivider;}}

    public ContainerCell Toolbar2Cell {get {return _Toolbar2Cell;}}
    public UpDivider Toolbar2Divider {get {return _Toolbar2Divider;}}

    public ContainerCell PaletteLeftCell {get {return _PaletteLeftCell;}}
  }
}
