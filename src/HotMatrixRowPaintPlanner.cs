/*
 * Repaints a whole matrix row as hot when the pointer moves onto one of its cells from outside
 * that row. The planner narrows the controls it is given to matrix cells, creates the row plan
 * before the change and executes it afterwards. On Execute, the plan hands every cell of the row
 * that shows inside its pan to the deck's hot blaster in one collection.
 */
using System.Drawing;

namespace quavono
{
    public class HotMatrixRowPaintPlan : PaintPlan
    {
        private MatrixCell _HotMatrixCell;
        private MatrixCell _ColdMatrixCell;

        public HotMatrixRowPaintPlan(PaintDeck aPaintDeck, MatrixCell aHotMatrixCell, MatrixCell aColdMatrixCell)
            : base(aPaintDeck)
        {
            this.SetPriority(PaintPriority.BPlan);
        }

        public override void Prepare(params object[] aParameters)
        {
            // The cells are set here, not in the constructor, so Prepare must run before Execute.
            // The hot cell is read from index 1 and the cold cell, which may be null, from index
            // 2.
            _HotMatrixCell = (MatrixCell) aParameters[1];
            _ColdMatrixCell = (MatrixCell) aParameters[2];
        }

        public override void Execute()
        {
            bool lPaintIt = true;

            // Staying in the same row needs no repaint: moving from one cell of row 3 to another
            // cell of row 3 leaves lPaintIt false.
            if (_ColdMatrixCell != null)
            {
                if (_HotMatrixCell.Row == _ColdMatrixCell.Row)
                {
                    lPaintIt = false;
                }
            }

            if (lPaintIt)
            {
                if (_HotMatrixCell.Row.Columns.Count > 0)
                {
                    if (_HotMatrixCell.Row.Columns[0].Cells.Count > 0)
                    {
                        ControlCollection lControlCollection = new ControlCollection();
                        // The same row index is used in every column, so each column is expected
                        // to hold a cell at that index. Cells with an empty clipped size lie
                        // outside the pan's view and are left out.
                        int lBaseRowIndex = _HotMatrixCell.Row.NaturalOrderRowIndex;

                        foreach (MatrixColumn lMatrixColumn in _HotMatrixCell.Row.Columns)
                        {
                            MatrixCell lMatrixCell = lMatrixColumn.Cells[lBaseRowIndex];

                            if (lMatrixCell.CalculatedBounds.PanScrolledClipped.Size != Size.Empty)
                            {
                                lControlCollection.Add(lMatrixCell);
                            }
                        }

                        this.PaintDeck.HotControlBlaster.PaintHot(lControlCollection);
                    }
                }
            }
        }
    }

    public class HotMatrixRowPaintPlanner : HotControlPaintPlanner
    {
        public HotMatrixRowPaintPlanner(PaintDeck aPaintDeck, IMainPaintPlanner aIMainPaintPlanner)
            : base(aPaintDeck, aIMainPaintPlanner)
        {
        }

        public override void BeforeGoCold(Control aColdControl, Control aHotControl)
        {
            MatrixCell lColdMatrixCell = (MatrixCell)aColdControl;
            MatrixCell lHotMatrixCell = null;

            // The cold control is cast directly, but the hot control is kept only when it is a
            // cell, so moving onto any other control passes null.
            if (aHotControl is MatrixCell)
            {
                lHotMatrixCell = (MatrixCell)aHotControl;
            }

            IMainPaintPlanner.CreatePlan(typeof(ColdMatrixRowPaintPlan), PaintDeck, lColdMatrixCell, lHotMatrixCell);
        }

        public override void AfterGoCold(Control aColdControl, Control aHotControl)
        {
            IMainPaintPlanner.ExecutePlan(typeof(ColdMatrixRowPaintPlan));
        }

        public override void BeforeGoHot(Control aHotControl, Control aColdControl)
        {
            MatrixCell lHotMatrixCell = (MatrixCell)aHotControl;
            MatrixCell lColdMatrixCell = null;

            if (aColdControl is MatrixCell)
            {
                lColdMatrixCell = (MatrixCell)aColdControl;
            }

            IMainPaintPlanner.CreatePlan(typeof(HotMatrixRowPaintPlan), PaintDeck, lHotMatrixCell, lColdMatrixCell);
        }

        public override void AfterGoHot(Control aHotControl, Control aColdControl)
        {
            IMainPaintPlanner.ExecutePlan(typeof(HotMatrixRowPaintPlan));
        }
    }
}
