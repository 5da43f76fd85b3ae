/*
 * Paints controls back to their cold look at B priority. Both plans get their controls only from
 * Prepare, reading parameter 1 as the cold item and parameter 2 as the hot one; index 0 is not
 * read. Execute therefore depends on Prepare having run first.
 */
using System.Drawing;

namespace quavono
{
  /// <summary>
  /// Summary description for ColdControlPaintPlan.
  /// </summary>
  public class ColdControlPaintPlan : PaintPlan
  {
    private Control _ColdControl;
    private Control _HotControl;

    public ColdControlPaintPlan(PaintDeck aPaintDeck, Control aColdControl, Control aHotControl)
      : base(aPaintDeck)
    {  
      SetPriority(PaintPriority.BPlan);
    }

    public override void Prepare(params object[] aParameters)
    {
      _ColdControl = (Control)aParameters[1];
      _HotControl = (Control)aParameters[2];
    }

    public override void Execute()
    {
      // Nothing is painted for a control that is not shown hot, has no form, or whose parent is
      // hidden.
      if (_ColdControl.ShowHot && _ColdControl.Form != null && _ColdControl.ParentVisible)
        _ColdControl.PaintDeck.HotControlBlaster.PaintCold(_ColdControl);
    }
  }

  public class ColdMatrixRowPaintPlan : PaintPlan
  {
    private MatrixCell _ColdMatrixCell;
    private MatrixCell _HotMatrixCell;

    public ColdMatrixRowPaintPlan(PaintDeck aPaintDeck, MatrixCell aColdMatrixCell, MatrixCell aHotMatrixCell)
      : base(aPaintDeck)
    {
      SetPriority(PaintPriority.BPlan);
    }

    public override void Prepare(params object[] aParameters)
    {
      _ColdMatrixCell = (MatrixCell)aParameters[1];
      _HotMatrixCell = (MatrixCell)aParameters[2];
    }

    public override void Execute()
    {
      bool restore = true;
      // When the new hot cell is in the same row, the row is left as it is.
      if (_HotMatrixCell != null && _HotMatrixCell.Row == _ColdMatrixCell.Row)
        restore = false;
      // A row with no columns, or whose first column has no cells, paints nothing.
      if (restore && _ColdMatrixCell.Row.Columns.Count > 0 && _ColdMatrixCell.Row.Columns[0].Cells.Count > 0)
      {
        ControlCollection restoreControls = new ControlCollection();
        int rowIndex = _ColdMatrixCell.Row.NaturalOrderRowIndex;
        foreach (MatrixColumn column in _ColdMatrixCell.Row.Columns)
        {
          MatrixCell matrixCell = column.Cells[rowIndex];
          // Only cells whose clipped size is not 0 by 0 are collected. With 3 columns and one such
          // cell, 2 cells go to PaintCold in a single call; with none collected, PaintCold is not
          // called.
          if (matrixCell.CalculatedBounds.PanScrolledClipped.Size != Size.Empty)
          restoreControls.Add(matrixCell);
        }
        if (restoreControls.Count > 0)
          PaintDeck.HotControlBlaster.PaintCold( restoreControls );
      }
    }
  }
}
