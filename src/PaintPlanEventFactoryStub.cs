/*
 * No-op hooks for paint plan events. Every method is virtual and empty, so a subclass overrides
 * only the notifications it needs.
 */
using System;

namespace quavono
{
  public class PaintPlanEventFactoryStub
  {
    public PaintPlanEventFactoryStub()
    {
    }

    public virtual void FormRefresh()
    { }

    public virtual void FormBlast()
    { }

    public virtual void Created(PaintPlan aPlan)
    { }

    public virtual void Prepare(PaintPlan aPlan, bool aAllowExecution)
    { }

    public virtual void Execute(PaintPlan aPlan, bool aAllowExecution)
    { }

    public virtual void ExecuteError(Type aPlanType, PaintPlan aActivePlan)
    { }
  }
}
