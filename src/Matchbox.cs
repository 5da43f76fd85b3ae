/*
 * Compares two objects of one registered type by running a list of match sticks in order and
 * reporting to a match log. Each Matches call stores the objects and the log in fields for the
 * length of the comparison. It exposes them through Object1 and Object2 and clears them
 * afterwards, so calls on one instance must not overlap.
 */
using System;

namespace quavono {
public class Matchbox {
private System.Type _ObjectType;
private object _Object1;
private object _Object2;
private MatchLog _MatchLog;
private MatchStickCollection _Sticks;

public Matchbox(System.Type aObjectType) {
  _ObjectType = aObjectType;
  _Sticks = new MatchStickCollection();
}

private bool InternalMatches() {
  bool result = true;

  // Objects of different runtime types fail at once, without running any stick.
  if(_Object1.GetType() != _Object2.GetType()) {
    _MatchLog.TypeMismatch(_Object1, _Object1.GetType(), _Object2.GetType());
    result = false;
  } else {
    //--Each MatchStick tests a certain part of the Matchbox--//
    for(int index = 0; result == true && index < _Sticks.Count; index++) {
      MatchStick matchStick = _Sticks[index];
      if(MatchMaker.PropertyValueTypeFilter != null && matchStick is PropertyValueMatchStick) {
        PropertyValueMatchStick propertyValueMatchStick = (PropertyValueMatchStick)matchStick;
        if(propertyValueMatchStick.PropertyValueType == MatchMaker.PropertyValueTypeFilter) {
          result = matchStick.Matches(_Object1, _Object2, _MatchLog);
        }
      } else {
        result = matchStick.Matches(_Object1, _Object2, _MatchLog);
      }
    }
  }

  return result;
}

public bool Matches(object aObject1, object aObject2, MatchLog aMatchLog) {
  _Object1 = aObject1;
  _Object2 = aObject2;
  _MatchLog = aMatchLog;

  _MatchLog.Start(_Object1, _Object1, _Object2);
  bool result = InternalMatches();
  _MatchLog.Complete(_Object1, _Object1, _Object2);

  _Object1 = null;
  _Object2 = null;
  _MatchLog = null;
  return result;
}

/// <summary>
/// Works like the other overload, but reports start and completion to the log under aPropertyName.
/// </summary>
public bool Matches(string aPropertyName, object aObject1, object aObject2, MatchLog aMatchLog) {
  _Object1 = aObject1;
  _Object2 = aObject2;
  _MatchLog = aMatchLog;

  _MatchLog.Start(aPropertyName, _Object1);
  bool result = InternalMatches();
  _MatchLog.Complete(aPropertyName, _Object1);

  _Object1 = null;
  _Object2 = null;
  _MatchLog = null;
  return result;
}

///////////////////////////
//
// Public properties
//
///////////////////////////
public object Object1 {
  get {
    return _Object1;
  }
}

public object Object2 {
  get {
    return _Object2;
  }
}

public MatchStickCollection Sticks {
  get {
    return _Sticks;
  }
}

public System.Type ObjectType {
  get {
    return _ObjectType;
  }
}
}
}
