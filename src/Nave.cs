/*
 * Builds a fixed layout in the constructor by calling Divide on the inherited WorkspaceCell or on
 * a cell made earlier in the same constructor. Every result is exposed through a getter-only
 * property. Attic parts are requested on the top side and basement parts on the bottom side, and
 * each half gets its own left-right divider. The two arrow dividers are wired to those left-right
 * dividers last, once all of them exist.
 */
using System.Runtime.CompilerServices;

namespace quavono
{
  [Attic]
  [AtticDivided] /* two cells in the Attic */
  [Basement]
  [BasementDivided]
  public class Nave : GridBag
  {
    private ContainerCell _AtticLeftCell;
    private ContainerCell _AtticRightCell;
    private LeftRightDivider _AtticLeftRightDivider;
    private UpDivider _UpDivider;
    private DownDivider _DownDivider;
    private LeftRightDivider _BasementLeftRightDivider;
    private ContainerCell _BasementLeftCell;
    private ContainerCell _BasementRightCell;
    public Nave()
    {
      // Each Divide result is cast to the requested type, so a mismatched return would throw
      // InvalidCastException during construction.
      _AtticLeftCell = (ContainerCell)WorkspaceCell.Divide("AtticLeftCell", typeof(ContainerCell), CellSide.Top, CellPercentage.OneThird);
      _AtticRightCell = (ContainerCell)_AtticLeftCell.Divide("AtticRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
      _AtticLeftRightDivider = (LeftRightDivider)_AtticLeftCell.Divide("Attic Left Right Divider", typeof(LeftRightDivider), CellSide.Right);
      _UpDivider = (UpDivider)WorkspaceCell.Divide("UpDivider", typeof(UpDivider), CellSide.Top);

      // The basement size is _AtticLeftCell.Bounds.Height as read at this point, so the attic
      // cells must already exist; run before the attic left cell is assigned, this would throw
      // NullReferenceException.
      _BasementLeftCell = (ContainerCell)WorkspaceCell.Divide("BasementLeftCell", typeof(ContainerCell), CellSide.Bottom, _AtticLeftCell.Bounds.Height, WidthHardness.Hard, HeightHardness.Hard);
      _BasementRightCell = (ContainerCell)_BasementLeftCell.Divide("BasementRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.TwoThirds, WidthHardness.Soft, HeightHardness.Hard);
      _BasementLeftRightDivider = (LeftRightDivider)_BasementRightCell.Divide("Basement Left Right Divider", typeof(LeftRightDivider), CellSide.Left);
      _DownDivider = (DownDivider)WorkspaceCell.Divide("DownDivider", typeof(DownDivider), CellSide.Bottom);

      // Both dividers passed here must already be assigned; called any earlier, these links would
      // receive null.
      _UpDivider.ArrowGuide.SetGuidingDivider(_AtticLeftRightDivider);
      _DownDivider.ArrowGuide.SetGuidingDivider(_BasementLeftRightDivider);
    }

    public ContainerCell AtticLeftCell {get {return _AtticLeftCell;}}

    public ContainerCell AtticRightCell {get {return _AtticRightCell;}}

    public LeftRightDivider AtticLeftRightDivider {get {return _AtticLeftRightDivider;}}

    public UpDivider UpDivider {get {return _UpDivider;}}

    public DownDivider DownDivider {get {return _DownDivider;}}

    public ContainerCell BasementLeftCell {get {return _BasementLeftCell;}}

    public ContainerCell BasementRightCell {get {return _BasementRightCell;}}

    public LeftRightDivider BasementLeftRightDivider {get {return _BasementLeftRightDivider;}}
  }
}
