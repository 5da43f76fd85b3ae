/*
 * Stores four integer margins and raises Changed, passing itself, after every property set and
 * after Copy.
 */
namespace quavono {
public class Margins {
private int _Left;
private int _Top;
private int _Right;
private int _Bottom;

private MarginsChangedDelegate _ChangedDelegate;

public Margins() {
}

/// <summary>
/// The clone is a fresh instance whose Changed has no subscribers, so copying into it raises
/// nothing outside.
/// </summary>
public Margins Clone() {
  Margins result = new Margins();
  result.Copy(this);
  return result;
}

public void Copy(Margins aMargins) {
  _Left = aMargins._Left;
  _Top = aMargins._Top;
  _Right = aMargins._Right;
  _Bottom = aMargins._Bottom;
  // Copy raises Changed once for all four values, not once per side.
  TriggerChanged();
}

public int Left {
  get {
    return _Left;
  }
  set {
    // Changed fires even when the new value equals the old one.
    _Left = value;
    TriggerChanged();
  }
}

public int Top {
  get {
    return _Top;
  }
  set {
    _Top = value;
    TriggerChanged();
  }
}

public int Right {
  get {
    return _Right;
  }
  set {
    _Right = value;
    TriggerChanged();
  }
}

public int Bottom {
  get {
    return _Bottom;
  }
  set {
    _Bottom = value;
    TriggerChanged();
  }
}

protected void TriggerChanged() {
  if(_ChangedDelegate != null) {
    _ChangedDelegate(this);
  }
}

public event MarginsChangedDelegate Changed {
  add {
    _ChangedDelegate = (MarginsChangedDelegate)Delegator.Add(_ChangedDelegate, value);
  }
  remove {
    _ChangedDelegate = (MarginsChangedDelegate)Delegator.Remove(_ChangedDelegate, value);
  }
}
}
}
