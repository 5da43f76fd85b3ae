/*
 * Keeps match boxes without duplicates and looks them up by the exact object type they compare.
 */
using System;
using System.Collections;

namespace quavono {
public class MatchboxCollection : CollectionBase {
public void Add(Matchbox aMatchbox) {
  // Adding an instance that is already present throws, as does removing one that is absent.
  if(InnerList.Contains(aMatchbox)) {
    throw new Exception(GetType().FullName + string.Format(".Add(): {0} is already in collection", aMatchbox));
  }

  InnerList.Add(aMatchbox);
}

public int IndexOf(System.Type aObjectType) {
  int result = -1;
  int index = 0;
  while(index < Count && result == -1) {
    // Only an exact type match counts; a derived type does not find its base type's box.
    if(this[index].ObjectType == aObjectType) {
      result = index;
    } else {
      index++;
    }
  }
  return result;
}

/// <summary>
/// Returns null rather than throwing when no box has the type.
/// </summary>
public Matchbox Find(System.Type aObjectType) {
  int index = IndexOf(aObjectType);
  if(index != -1) {
    return this[index];
  }
  return null;
}

public void Remove(Matchbox aMatchbox) {
  if(!InnerList.Contains(aMatchbox)) {
    throw new Exception(GetType().FullName + string.Format(".Remove(): {0} not in collection", aMatchbox));
  }

  InnerList.Remove(aMatchbox);
}

public Matchbox this[System.Type aObjectType] {
  get {
    return this.Find(aObjectType);
  }
}

public Matchbox this[int aIndex] {
  get {
    return ((Matchbox)(InnerList[aIndex]));
  }
}
}
}
