/*
 * Keeps an ordered list of Type objects in which Add refuses duplicates, and sorts itself by each
 * type's simple Name using itself as the comparer. Clone builds a second collection by calling Add
 * for each type in the current order.
 */
using System;
using System.Collections;

namespace quavono
{
  //---------------------------------------------------------------------------
  public class TypeCollection : CollectionBase, IComparer
  {
    //------------------------------------
    public void Add (Type aType)
    {
      // A duplicate raises an exception. Insert below does not make this check, so only Add keeps
      // entries unique.
      if (InnerList.Contains (aType))
        throw new Exception (GetType().FullName + String.Format (
          ".Add(): {0} already in collection.", aType.Name));

      InnerList.Add (aType);
    }
    //------------------------------------
    public bool Contains (Type aType)
    {
      return (InnerList.Contains (aType));
    }
    //------------------------------------
    public int IndexOf (Type aType)
    {
      return (InnerList.IndexOf (aType));
    }
    //------------------------------------
    public void Remove (Type aType)
    {
      if (!InnerList.Contains (aType))
        throw new Exception (GetType().FullName + String.Format (
          ".Remove(): {0} not in collection.", aType.Name));

      InnerList.Remove (aType);
    }
    //------------------------------------
    public void Sort()
    {
      // Passes this collection as the comparer, so the order comes from the explicit
      // IComparer.Compare below.
      InnerList.Sort (this);
    }
    //------------------------------------
    public void Insert (int aIndex, Type aType)
    {
      InnerList.Insert (aIndex, aType);
    }
    //------------------------------------
    public TypeCollection Clone()
    {
      TypeCollection lclone = new TypeCollection();
      foreach (Type ltype in this) lclone.Add (ltype);
      return (lclone);
    }
    //------------------------------------
    public new Type this[int aIndex]
    {
      get {return ((Type)InnerList[aIndex]);}
    }
    //------------------------------------
    #region IComparer implementation

    int IComparer.Compare (object aType1, object aType2)
    {
      Type lType1 = (Type) aType1;
      Type lType2 = (Type) aType2;
      // Only simple names are compared. Two types with the same Name from different namespaces
      // compare as equal, and their relative order after Sort is not fixed.
      return (lType1.Name.CompareTo (lType2.Name));
    }

    #endregion
  }
}
