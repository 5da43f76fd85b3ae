/*
 * Ties each control to a ZOrderPool, where the control's position in the pool's flat list is its z
 * value. Listeners learn of moves through a Changed event, which the pool fires after each move.
 * DeepCloneZOrderSorter orders objects by a separately stored DeepCloneValue instead of by pool
 * position.
 */
using System.Collections;

namespace quavono
{
  //---------------------------------------------------------------------------
  public class DeepCloneZOrderSorter : IComparer
  {
    //------------------------------------
    public int Compare (object aObject1, object aObject2)
    {
      // Uses the stored DeepCloneValue, not the live pool index, so the order does not depend on
      // any pool.
      int z1 = ((IZOrder) aObject1).ZOrder.DeepCloneValue;
      int z2 = ((IZOrder) aObject2).ZOrder.DeepCloneValue;
      return (z1.CompareTo (z2));
    }
  }
  //---------------------------------------------------------------------------
  public class ZOrder
  {
    private ZOrderPool          _Pool;
    private Control             _Control;
    private int                 _DeepCloneValue;
    private int                 _StreamedValue;
    private ZOrderChangedDelegate _ChangedDelegate;

    //------------------------------------
    public ZOrder (Control aControl)
    {
      _Control = aControl;
    }
    //------------------------------------
    public ZOrderPool Pool
    {
      get
      {
        return (_Pool);
      }
      set
      {
        // The control leaves the old pool before it joins the new one, so it is not listed in
        // both. Reassigning the same pool removes and re-adds it, which moves it after its
        // parent's current child range.
        if (_Pool != null) _Pool.Remove (_Control);
        _Pool = value;
        if (_Pool != null) _Pool.Add (_Control);
      }
    }
    //------------------------------------
    public Control Control
    {
      get
      {
        return (_Control);
      }
    }
    //------------------------------------
    public int Value
    {
      get
      {
        // A control outside any pool reports -1. Otherwise the value is its index in the pool's
        // list, for example 3 for the fourth entry.
        if (_Pool == null) return (-1);
        return (_Pool.Controls.IndexOf (_Control));
      }
      set
      {
        _Pool.MoveTo (_Control, value);
      }
    }
    //------------------------------------
    public int DeepCloneValue
    {
      get {return (_DeepCloneValue);}
      set {_DeepCloneValue = value;}
    }
    //------------------------------------
    public int StreamedValue
    {
      get {return (_StreamedValue);}
      set {_StreamedValue = value;}
    }
    //------------------------------------
    public override string ToString ()
    {
      return (Value.ToString ());
    }
    //------------------------------------
    public void TriggerChanged ()
    {
      if (_ChangedDelegate != null) _ChangedDelegate (this);
    }
    //------------------------------------
    public event ZOrderChangedDelegate Changed
    {
      add    {_ChangedDelegate = (ZOrderChangedDelegate) Delegator.Add (_ChangedDelegate, value);}
      remove {_ChangedDelegate = (ZOrderChangedDelegate) Delegator.Remove (_ChangedDelegate, value);}
    }
  }
}
