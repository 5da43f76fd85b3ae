/*
 * Orders objects that implement IZOrder by their current ZOrder.Value, which is their index in
 * their pool, so sorting yields back-to-front order.
 */
using System.Collections;

namespace quavono
{
  //---------------------------------------------------------------------------
  public class ZOrderSorter : IComparer
  {
    //------------------------------------
    public int Compare (object aObject1, object aObject2)
    {
      int z1 = ((IZOrder) aObject1).ZOrder.Value;
      int z2 = ((IZOrder) aObject2).ZOrder.Value;
      return (z1.CompareTo (z2));
    }
  }
}
