/*
 * Keeps a list of SideCarController objects without duplicates and finds the controller for a
 * given MenuItem by reference, returning null or -1 when none matches.
 */
namespace quavono
{
	using System;
  using System.Collections;

	public class SideCarControllerCollection : CollectionBase
	{ 
    public void Add(SideCarController aSideCarController)
    {
      // A duplicate Add throws, and so does removing a controller that is not present.
      if (InnerList.Contains(aSideCarController))
      {
        throw new Exception(this.GetType().FullName + string.Format(".Add(): {0} already in collection.", aSideCarController.GetType().Name));
      }

      InnerList.Add(aSideCarController);
    }

    public void Remove(SideCarController aSideCarController)
    {
      if (!InnerList.Contains(aSideCarController))
      {
        throw new Exception(this.GetType().FullName + string.Format(".Remove(): {0} not in collection.", aSideCarController.GetType().Name));
      }
      
      InnerList.Remove(aSideCarController);
    }

    public bool Contains(SideCarController aSideCarController)
    {
      return InnerList.Contains(aSideCarController);
    }

    public SideCarController Find(MenuItem aMenuItem)
    {
      int i;
      if ((i = IndexOf(aMenuItem)) != -1)
      {
        return this[i];
      }

      return null;
    }

    public int IndexOf(MenuItem aMenuItem)
    {
      int idx = -1;
      int i = 0;
      // Linear scan that stops at the first controller whose MenuItem is the same object. The
      // object casts force a reference comparison even if MenuItem overloads ==.
      while (idx == -1 && i < base.Count)
      {
				SideCarController lSideCarController = (SideCarController) this[i];
				
        if ((object) lSideCarController.MenuItem == (object) aMenuItem)
        {
          idx = i;
        }
        else
        {
          i++;
        }
      }
      
      return idx;
    }

    public SideCarController this[int aIndex]
		{
			get
			{
				return ((SideCarController) InnerList[aIndex]);
			}
		}

    public SideCarController this[MenuItem aMenuItem]
		{
			get
			{ 
				// Returns null, not an exception, when no controller owns the item.
				return Find(aMenuItem);
			}
		}
  }
}
