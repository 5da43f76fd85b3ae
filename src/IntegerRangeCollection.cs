/*
 * Keeps a list of integer ranges and finds the first range that contains a given value.
 */
using System;
using System.Collections;

namespace quavono {
public class IntegerRangeCollection : CollectionBase {
  public void Add(IntegerRange aIntegerRange) {
    InnerList.Add(aIntegerRange);
  }

  public void Remove(IntegerRange aIntegerRange) {
    InnerList.Remove(aIntegerRange);
  }

  /// <summary>
  /// Returns the index of the first range in list order that contains the value, or -1 when no
  /// range does.
  /// </summary>
  public int IndexOf(int aValue) {
    int result = 0;
    int index = -1;
    while(result < Count && index == -1) {
      IntegerRange range = this[result];
      if(range.Contains(aValue)) {
        index = result;
      } else {
        result++;
      }
    }
    return index;
  }

  public IntegerRange this[int aIndex] {
    get {
      return (IntegerRange)(InnerList[aIndex]);
    }
  }
}
}
