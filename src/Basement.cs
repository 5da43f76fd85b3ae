/*
 * Splits one third off the bottom of WorkspaceCell as a single container cell, then a DownDivider
 * on the same side, and exposes both through read-only properties set only by the constructor.
 */
using System.Windows.Forms;

namespace quavono {
  #region Basement
  /// <summary>The Basement layout.</summary>
  [BasementAttribute]
  public class Basement : GridBag {
    #region Fields
    ContainerCell _BasementCell;
    DownDivider _DownDivider;
    #endregion
    #region Construction
    public Basement() {
      // Make BasementCell
      _BasementCell = WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird) as ContainerCell;
      // Made right after the basement cell, from the same parent and side, with no size argument.
      _DownDivider = WorkspaceCell.Divide("DownDivider", typeof(DownDivider), CellSide.Bottom) as DownDivider;
    }
    #endregion Construction
    #region Public 
    public ContainerCell BasementCell {
      get { return _BasementCell; }
    }
    public DownDivider DownDivider {
      get { return _DownDivider; }
    }
    #endregion
  }
  #endregion
}
