/*
 * Typed list of paint planners that refuses duplicate instances and can look up a planner by its
 * exact runtime type.
 */
using System;
using System.Collections;

namespace quavono
{
  /// <summary>
  /// Summary description for PaintPlannerCollection.
  /// </summary>
  public class PaintPlannerCollection : CollectionBase
  {
    #region Public

    public void Add(PaintPlanner aPaintPlanner)
    {
      if (InnerList.Contains(aPaintPlanner))
        throw (new Exception(GetType().FullName + String.Format(".Add(): aCaret already in collection.", aPaintPlanner.GetType().Name)));
      InnerList.Add(aPaintPlanner);
    }


    public PaintPlanner Find(Type aType)
    {
      int index = IndexOf(aType);
      // Returns null instead of throwing when no planner of that type is present.
      if (index != -1)
        return (this[index]);
      return (null);
    }

    public int IndexOf(Type aType)
    {
      int retval = -1;
      int index = 0;
      // Linear scan that stops at the first match. A subclass of aType does not match, because the
      // types are compared for equality. Returns -1 when nothing matches or the list is empty.
      while (retval == -1 && index < Count)
      {
        PaintPlanner paintPlanner = this[index];
        if (paintPlanner.GetType() == aType)
          retval = index;
        else
          index++;
      }
      return (retval);
    }

    public void Remove(PaintPlanner aPaintPlanner)
    {
      if (!InnerList.Contains(aPaintPlanner))
        throw (new Exception(GetType().FullName + String.Format(".Remove(): aCaret not in collection.", aPaintPlanner.GetType().Name)));
      InnerList.Remove(aPaintPlanner);
    }

    /// <summary>
    /// Default
    /// </summary>
    public PaintPlanner this[int aIndex]
    {
      get { return ((PaintPlanner)InnerList[aIndex]); }
    }

    /// <summary>
    /// Same lookup as Find, so a missing type yields null.
    /// </summary>
    public PaintPlanner this[Type aType]
    {
      get { return (Find(aType)); }
    }
    #endregion

  }
}
