/*
 * Refreshes a control over a rectangle supplied by the caller, deferred through the main planner.
 * Start creates a ControlRefreshPaintPlan from the deck, the control and the rectangle, End
 * executes that plan type, and the plan runs at C priority.
 */
using System.Windows.Forms;
using System.Drawing;

namespace quavono
{
  #region ControlRefreshPaintPlan
  /// <summary>
  /// Summary description for ControlRefreshPaintPlan.
  /// </summary>
  public class ControlRefreshPaintPlan : PaintPlan
  {
    Control _Control;
    Rectangle _OldRectangle;

    public ControlRefreshPaintPlan(PaintDeck aPaintDeck, Control aControl, Rectangle aOldRectangle):
      base(aPaintDeck)
    {
      _Control = aControl;
      // The rectangle is stored as passed; Execute never reads the control's current bounds.
      _OldRectangle = aOldRectangle;
      SetPriority(PaintPriority.CPlan);
    }
	
    public override void Execute()
    {
      PaintDeck.ControlBlaster.RefreshControl(_Control, _OldRectangle);
    }
  }
  #endregion

  #region ControlRefreshPaintPlanner
  /// <summary>
  /// Summary description for ControlRefreshPaintPlanner.
  /// </summary>
  public class ControlRefreshPaintPlanner : PaintPlanner
  {
    public ControlRefreshPaintPlanner(PaintDeck aPaintDeck, IMainPaintPlanner aIMainPaintPlanner) :
      base(aPaintDeck, aIMainPaintPlanner)
    {  }

    public virtual void Start(Control aControl, Rectangle aOldRectangle)
    {
      // The array's order matches the plan constructor's parameters: deck, control, rectangle.
      IMainPaintPlanner.CreatePlan(typeof(ControlRefreshPaintPlan), new object[] { PaintDeck, aControl, aOldRectangle});
    }

    public virtual void End()
    {
      IMainPaintPlanner.ExecutePlan(typeof(ControlRefreshPaintPlan));
    }
  }
  #endregion
}
