/*
 * Holds an inclusive range of integers with containment, overlap and symmetric widening; no
 * ordering of Low and High is enforced.
 */
namespace quavono {
public class IntegerRange {

private int _Low;
private int _High;

public IntegerRange() {
}

public IntegerRange(int aLow, int aHigh) {
  _Low = aLow;
  _High = aHigh;
}

public IntegerRange Clone() {
  IntegerRange result = new IntegerRange();
  result._Low = _Low;
  result._High = _High;
  return result;
}

public bool Contains(int aInteger) {
  // Both ends are inclusive, so (3,5) contains 3 and 5.
  return aInteger >= _Low && aInteger <= _High;
}

/// <summary>
/// True when the two ranges share at least one integer, e.g. (0,10) against (3,4).
/// </summary>
public bool Overlaps(IntegerRange aRange) {
  return _Low <= aRange.High && _High >= aRange.Low;
}

public override string ToString() {
  return string.Format("(Low={0},High={1})", _Low, _High);
}

public void Inflate(int aIncrement) {
  // Widens both ends, so (3,5) inflated by 2 becomes (1,7); a negative increment narrows the
  // range.
  _Low = _Low - aIncrement;
  _High = _High + aIncrement;
}

public int High {
  get {
    return _High;
  }
  set {
    _High = value;
  }
}

public int Low {
  get {
    return _Low;
  }
  set {
    _Low = value;
  }
}
}
}
