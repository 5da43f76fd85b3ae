/*
 * Turns a child-added event into a deferred repaint. Start asks the main planner to create a
 * ChildAddedPaintPlan for the control, End asks it to execute that plan type, and the plan
 * refreshes the control over its own bounds at C priority.
 */
namespace quavono
{
  #region ChildAddedPaintPlan

  /// <summary>
  /// 
  /// Summary description for ChildAddedPaintPlan.
  /// </summary>
  public class ChildAddedPaintPlan : PaintPlan
  {
    Control _Control;
    public ChildAddedPaintPlan(PaintDeck aPaintDeck, Control aControl):
      base(aPaintDeck)
    {
      _Control = aControl;
      SetPriority(PaintPriority.CPlan);
    }

    public override void Execute()
    {
      // The bounds are read when the plan executes, not at Start, so any layout done in between is
      // reflected.
      PaintDeck.ControlBlaster.RefreshControl(_Control, _Control.CalculatedBounds.FormScrolledClipped.AsRectangle);
    }
  }
  #endregion

  #region ChildAddedPaintPlanner

  /// <summary>
  /// Summary description for ChildAddedPaintPlanner.
  /// </summary>
  public class ChildAddedPaintPlanner : PaintPlanner
  {
    public ChildAddedPaintPlanner(PaintDeck aPaintDeck, IMainPaintPlanner aIMainPaintPlanner):
      base(aPaintDeck, aIMainPaintPlanner)
    {  }

    public virtual void Start(Control aControl)
    {
      IMainPaintPlanner.CreatePlan(typeof(ChildAddedPaintPlan), new object[] { PaintDeck, aControl});
    }

    public virtual void End()
    {
      IMainPaintPlanner.ExecutePlan(typeof(ChildAddedPaintPlan));
    }
  }
  #endregion
}
