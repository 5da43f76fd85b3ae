/*
 * Splits the bottom third of WorkspaceCell into a left and a right container cell with a
 * LeftRightDivider between them, adds a DownDivider at WorkspaceCell's bottom, and exposes all
 * four through read-only properties set only by the constructor.
 */
using System.Windows.Forms;

namespace quavono {
  #region Baluster
  /// <summary>The Baluster layout.</summary>
  [BasementDivided]
  [BasementAttribute]
  public class Baluster : GridBag {
    #region Fields
    ContainerCell _BasementLeftCell;
    ContainerCell _BasementRightCell;
    DownDivider _DownDivider;
    LeftRightDivider _LeftRightDivider;
    #endregion
    #region Construction
    public Baluster() {
      // Make divided BasementCell
      _BasementLeftCell = WorkspaceCell.Divide("BasementLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Soft, HeightHardness.Hard) as ContainerCell;
      // Reads the BasementLeftCell property, so the line above must already have run; the right
      // cell is cut from the left cell, not from WorkspaceCell.
      _BasementRightCell = BasementLeftCell.Divide("BasementRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard) as ContainerCell;
      _LeftRightDivider = BasementLeftCell.Divide("LeftRightDivider", typeof(LeftRightDivider), CellSide.Right) as LeftRightDivider;
      _DownDivider = WorkspaceCell.Divide("DownDivider", typeof(DownDivider), CellSide.Bottom) as DownDivider;
      // Links the two dividers through ArrowGuide; it comes last because both fields must already
      // be set.
      _DownDivider.ArrowGuide.SetGuidingDivider(_LeftRightDivider);
    }
    #endregion Construction
    #region Public 
    public ContainerCell BasementLeftCell {
      get { return _BasementLeftCell; }
    }
    public ContainerCell BasementRightCell {
      get { return _BasementRightCell; }
    }
    public LeftRightDivider LeftRightDivider {
      get { return _LeftRightDivider; }
    }
    public DownDivider DownDivider {
      get { return _DownDivider; }
    }
    #endregion
  }
  #endregion
}
