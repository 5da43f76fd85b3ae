/*
 * Turns a control's hot and cold transitions into paint plans held by the main planner. Each
 * Before hook creates a plan of the matching type from the deck and both controls. The After hook
 * executes that type, so the Before call must come first.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace quavono

{
    public class HotControlPaintPlanner : PaintPlanner
    {
        public HotControlPaintPlanner(PaintDeck aPaintDeck, IMainPaintPlanner aIMainPaintPlanner)
            : base(aPaintDeck, aIMainPaintPlanner)
        {
        }

        public virtual void BeforeGoCold(Control aColdControl, Control aHotControl)
        {
            // The cold control goes first and the hot one second, the reverse of the order
            // BeforeGoHot passes them.
            IMainPaintPlanner.CreatePlan(typeof(ColdControlPaintPlan), PaintDeck, aColdControl, aHotControl);
        }

        public virtual void AfterGoCold(Control aColdControl, Control aHotControl)
        {
            IMainPaintPlanner.ExecutePlan(typeof(ColdControlPaintPlan));
        }

        public virtual void BeforeGoHot(Control aHotControl, Control aColdControl)
        {
            IMainPaintPlanner.CreatePlan(typeof(HotControlPaintPlan), PaintDeck, aHotControl, aColdControl);
        }

        public virtual void AfterGoHot(Control aHotControl, Control aColdControl)
        {
            IMainPaintPlanner.ExecutePlan(typeof(HotControlPaintPlan));
        }
    }
}
