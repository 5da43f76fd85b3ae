/*
 * Typed list of paint plans that refuses duplicates. Add throws if the plan is already present and
 * Remove throws if it is absent; both use a linear Contains check.
 */
using System;

namespace quavono
{
  #region PaintPlanCollection

  /// <summary>
  /// Summary description for PaintPlanCollection.
  /// </summary>
  public class PaintPlanCollection : System.Collections.CollectionBase
  {

    public void Add(PaintPlan aPaintPlan)
    {
      if (InnerList.Contains(aPaintPlan))
        throw (new Exception(GetType().FullName + String.Format(".Add(): aCaret already in collection.", aPaintPlan.GetType().Name)));
      InnerList.Add(aPaintPlan);
    }
    public void Remove(PaintPlan aPaintPlan)
    {
      if (!InnerList.Contains(aPaintPlan))
        throw (new Exception(GetType().FullName + String.Format(".Remove(): aCaret not in collection.", aPaintPlan.GetType().Name)));
      InnerList.Remove(aPaintPlan);
    }

    public PaintPlan this[int aIndex]
    {
      // Read-only access by index; an index out of range throws from the inner list.
      get { return ((PaintPlan)InnerList[aIndex]); }
    }
  }
  #endregion
}
