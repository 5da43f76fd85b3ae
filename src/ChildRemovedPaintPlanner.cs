/*
 * Repaints the area a removed child used to cover. Start chooses the rectangle and passes it to
 * the main planner along with the deck and the control. End executes the plan, which refreshes the
 * parent over that saved rectangle at C priority.
 */
using System.Windows.Forms;
using System.Drawing;

namespace quavono
{
  #region ChildRemovedPaintPlan
  /// <summary>
  /// Summary description for ChildRemovedPaintPlan.
  /// </summary>
  public class ChildRemovedPaintPlan : PaintPlan
  {
    Control _Parent;
    Rectangle _OldRectangle;

    public ChildRemovedPaintPlan(PaintDeck aPaintDeck, Control aControl, Rectangle aOldRectangle):
      base(aPaintDeck)
    {
      // The parent is read here, when Start creates the plan, so the control must still be
      // attached at that point.
      _Parent = aControl.Parent;
      _OldRectangle = aOldRectangle;
      SetPriority(PaintPriority.CPlan);
    }
	
    public override void Execute()
    {
      PaintDeck.ControlBlaster.RefreshControl(_Parent, _OldRectangle);
    }
  }
  #endregion

  #region ChildRemovedPaintPlanner
  /// <summary>
  /// Summary description for ChildRemovedPaintPlanner.
  /// </summary>
  public class ChildRemovedPaintPlanner : PaintPlanner
  {
    public ChildRemovedPaintPlanner(PaintDeck aPaintDeck, IMainPaintPlanner aIMainPaintPlanner) :
      base(aPaintDeck, aIMainPaintPlanner)
    {  }

    public virtual void Start(Control aControl)
    {
      Rectangle bounds = aControl.CalculatedBounds.FormScrolledClipped.AsRectangle;
      // A hot control that has a lense uses the lense's bounds instead of its own.
      if (aControl.IsHot && aControl.HotLense != null)
        bounds = aControl.HotLense.CalculatedBounds.FormScrolledClipped.AsRectangle;
      IMainPaintPlanner.CreatePlan(typeof(ChildRemovedPaintPlan), new object[] { PaintDeck, aControl, bounds});
    }

    public virtual void End()
    {
      IMainPaintPlanner.ExecutePlan(typeof(ChildRemovedPaintPlan));
    }
  }
  #endregion
}
