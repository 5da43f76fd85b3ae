using System;

namespace quavono
{
  /// <summary>
  /// Maintains a list of PaintPlanner classes to be created for each client workspace. Construct a
  /// PaintPlanner class and call it's register static method for it to be created at all.
  /// 
  /// Summary description for PaintPlannerRegistry.
  /// </summary>
  public sealed class PaintPlannerRegistry
  {
    #region Class Data

    /// <summary>
    /// Registration order is kept, and CreatePaintPlanners builds planners in that order.
    /// </summary>
    private static TypeCollection _Types;

    #endregion

    #region Construction

    private PaintPlannerRegistry()
    {
    }

    static PaintPlannerRegistry()
    {
      _Types = new TypeCollection();
    }
    #endregion

    #region Class Methods

    /// <summary>
    /// aPaintPlannerClass is Type and sent to method rather than just PaintPlanner so that I can throw these 
    /// registered PaintPlanners to the UnRegister method which needs a Type not a Class because we don't want 
    /// them to create it.
    /// </summary>
    public static void Register(Type aPaintPlannerClass)
    {
      // A null type and a type already registered both throw, so each planner class is created at
      // most once per call.
      if (aPaintPlannerClass == null)
        throw (new Exception(typeof(PaintPlannerRegistry).FullName + ".Register: aPaintPlannerClass is null."));
      int index = _Types.IndexOf(aPaintPlannerClass);
        if (index != -1)
        throw (new Exception(String.Format(typeof(PaintPlannerRegistry).FullName  + ".Register: PaintPlanner already registered: {0}", aPaintPlannerClass.Name)));
      _Types.Add(aPaintPlannerClass);
    }

    /// <summary>
    /// See Register comments above.
    /// </summary>
    public static void UnRegister(Type aPaintPlannerClass)
    {
      if (aPaintPlannerClass == null)
        throw (new Exception(typeof(PaintPlannerRegistry).FullName + ".Register: aPaintPlannerClass is null"));
      int index = _Types.IndexOf(aPaintPlannerClass);
      if (index == -1)
        throw (new Exception(typeof(PaintPlannerRegistry).FullName + String.Format(".UnRegister: PaintPlanner cannot be found: {0}", aPaintPlannerClass.Name)));
      _Types.Remove(aPaintPlannerClass);
    }

    /// <summary>
    /// Every call builds a fresh set of planners. Each registered type needs a public constructor
    /// taking (PaintDeck, IMainPaintPlanner), or Activator throws.
    /// </summary>
    public static PaintPlannerCollection CreatePaintPlanners(PaintDeck aPaintDeck, IMainPaintPlanner aIMainPaintPlanner)
    {
      PaintPlannerCollection retval = new PaintPlannerCollection();
      foreach (Type t in _Types)
      {
        // The argument order must match that constructor; a mismatch fails at run time, not at
        // compile time.
        object[] args ={ aPaintDeck, aIMainPaintPlanner };
        PaintPlanner p = (PaintPlanner)Activator.CreateInstance(t, args);
        retval.Add(p);
      }
      return (retval);
    }
    #endregion
  }
}
