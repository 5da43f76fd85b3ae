/*
 * Arbitrates nested paint plans. Each created plan is pushed on a stack and checked against the
 * active plan, and it becomes active only if allowed. AllowExecution tells the running code
 * whether the plan on top may paint. PlanCreated and PlanCompleted must be called in matched,
 * nested pairs, because PlanCompleted pops whatever is on top.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace quavono
{
  /// <summary>
  /// Decides the rules of whether a PaintPlan should be executed. Quickly, A is the highest priority and G is the lowest priority.
  /// So there can be only one A. A will override B. That is why A should be used with CAUTION. It overrides B, and 
  /// may not be as expected during repaints. B will render CDEFG irrelevant...etc...A contains B contains C contains D contains E contains F contains G.
  /// 
  /// Summary description for PaintPlanRuleBook.
  /// </summary>
  public class PaintPlanRuleBook
  {
    #region Data
    /// <summary>
    /// The plan most recently allowed to run; null when no plan is active.
    /// </summary>
    private PaintPlan _ActivePlan;
    /// <summary>
    /// The plan whose permission AllowExecution reports, normally the top of the stack.
    /// </summary>
    private PaintPlan _AttemptedPlan;
    /// <summary>
    /// Result of the last IsExecutable call; it is not recomputed when the stack unwinds.
    /// </summary>
    private bool _AllowExecution;
    private Stack _CreatedPlans;
    #endregion

    #region Construction
    public PaintPlanRuleBook()
      : base()
    {
      _CreatedPlans = new Stack();
    }
    #endregion

    #region Methods

    /// <summary>
    /// A new plan runs if nothing is active, or if it outranks the active plan; equal or lower rank
    /// is refused. For example, with a C plan active, a B plan is allowed, but another C or a D is
    /// not. A G plan is never allowed while anything is active.
    /// </summary>
    private bool IsExecutable(PaintPlan aPlan)
    {
      if (_ActivePlan == null)
        return (true);
      switch (aPlan.Priority)
      {
        // An A plan is allowed over any other active plan, but a second A throws instead of
        // returning false.
        case PaintPriority.APlan:
          if (_ActivePlan.Priority == PaintPriority.APlan)
            throw (new Exception(GetType().FullName + ".IsExecutable() Cannot have two A paint plans."));
          return (true);
        case PaintPriority.BPlan:
          switch (_ActivePlan.Priority)
          {
            case PaintPriority.APlan:
              return (false);
            case PaintPriority.BPlan:
              return (false);
            case PaintPriority.CPlan:
              return (true);
            case PaintPriority.DPlan:
              return (true);
            case PaintPriority.EPlan:
              return (true);
            case PaintPriority.FPlan:
              return (true);
            case PaintPriority.GPlan:
              return (true);
            default:
              throw (new Exception(GetType().FullName + ".IsExecutable(): Type not known."));
          }
        case PaintPriority.CPlan:
          switch (_ActivePlan.Priority)
          {
            case PaintPriority.APlan:
              return (false);
            case PaintPriority.BPlan:
              return (false);
            case PaintPriority.CPlan:
              return (false);
            case PaintPriority.DPlan:
              return (true);
            case PaintPriority.EPlan:
              return (true);
            case PaintPriority.FPlan:
              return (true);
            case PaintPriority.GPlan:
              return (true);
            default:
              throw (new Exception(GetType().FullName + ".IsExecutable(): Type not known."));
          }
        case PaintPriority.DPlan:
          switch (_ActivePlan.Priority)
          {
            case PaintPriority.APlan:
              return (false);
            case PaintPriority.BPlan:
              return (false);
            case PaintPriority.CPlan:
              return (false);
            case PaintPriority.DPlan:
              return (false);
            case PaintPriority.EPlan:
              return (true);
            case PaintPriority.FPlan:
              return (true);
            case PaintPriority.GPlan:
              return (true);
            default:
              throw (new Exception(GetType().FullName + ".IsExecutable(): Type not known."));
          }
        case PaintPriority.EPlan:
          switch (_ActivePlan.Priority)
          {
            case PaintPriority.APlan:
              return (false);
            case PaintPriority.BPlan:
              return (false);
            case PaintPriority.CPlan:
              return (false);
            case PaintPriority.DPlan:
              return (false);
            case PaintPriority.EPlan:
              return (false);
            case PaintPriority.FPlan:
              return (true);
            case PaintPriority.GPlan:
              return (true);
            default:
              throw (new Exception(GetType().FullName + ".IsExecutable(): Type not known."));
          }
        case PaintPriority.FPlan:
          switch (_ActivePlan.Priority)
          {
            case PaintPriority.APlan:
              return (false);
            case PaintPriority.BPlan:
              return (false);
            case PaintPriority.CPlan:
              return (false);
            case PaintPriority.DPlan:
              return (false);
            case PaintPriority.EPlan:
              return (false);
            case PaintPriority.FPlan:
              return (false);
            case PaintPriority.GPlan:
              return (true);
            default:
              throw (new Exception(GetType().FullName + ".IsExecutable(): Type not known."));
          }
        case PaintPriority.GPlan:
          switch (_ActivePlan.Priority)
          {
            case PaintPriority.APlan:
              return (false);
            case PaintPriority.BPlan:
              return (false);
            case PaintPriority.CPlan:
              return (false);
            case PaintPriority.DPlan:
              return (false);
            case PaintPriority.EPlan:
              return (false);
            case PaintPriority.FPlan:
              return (false);
            case PaintPriority.GPlan:
              return (false);
            default:
              throw (new Exception(GetType().FullName + ".IsExecutable(): Type not known."));
          }
        // Any priority outside A to G throws, here and in each inner switch.
        default:
          throw (new Exception(GetType().FullName + ".IsExecutable(): Type not known."));
      }
    }

    public void PlanCreated(PaintPlan aPlan)
    {
      _AttemptedPlan = aPlan;
      // If this throws, the attempted plan has already been replaced, but the stack and the active
      // plan are unchanged.
      _AllowExecution = IsExecutable(_AttemptedPlan);
      if (_AllowExecution)
        _ActivePlan = aPlan;
      _CreatedPlans.Push(aPlan);
    }

    public void PlanCompleted(PaintPlan aPlan)
    {
      // Pops the top entry without checking that it is aPlan; calling this on an empty stack
      // throws InvalidOperationException.
      _CreatedPlans.Pop();
      // Completing the active plan, or the last plan, clears all state. Trace: B is created and
      // becomes active. C is created under it and refused. When C completes, B is back on top and
      // AllowExecution turns true again. When B completes, everything resets.
      if (aPlan == _ActivePlan || _CreatedPlans.Count == 0)
      {
        _AttemptedPlan = null;
        _AllowExecution = false;
        _ActivePlan = null;
      }
      else
        _AttemptedPlan = (PaintPlan)_CreatedPlans.Peek();
    }
    #endregion

    #region Properties
    public bool AllowExecution
    {
      get
      {
        // The active plan may always paint; for any other plan the stored result decides. When
        // both fields are null, as after a reset, this also returns true.
        if (_AttemptedPlan == _ActivePlan)
          return (true);
        return (_AllowExecution);
      }
    }
    #endregion
  }
}
