/*
 * Gathers the HotChanged events of many controls into one HotChanged event. Each added control's
 * event goes to a private handler, which re-raises it to this sensor's subscribers. Controls can
 * come from a parent's children, from a collection, or from single Add calls, and Remove detaches
 * them.
 */
using System;
using System.Windows.Forms;

namespace quavono {
public class HotSensor {
private ControlHotChangedDelegate _HotChangedDelegate;

public HotSensor() {
}

public HotSensor(Control aParentControl) {
  // Only parents that implement IChildren can be iterated; any other control throws.
  if(aParentControl is IChildren == false) {
    throw new Exception(GetType().FullName + string.Format(".{0}(): {1} is not a {2}.", nameof(HotSensor), aParentControl.GetType().Name, typeof(IChildren).Name));
  }

  ControlIterator ci = new ControlIterator(aParentControl);
  while(ci.Next()) {
    Add(ci.Current);
  }
}

public HotSensor(ControlCollection aControls) {
  if(aControls == null) {
    throw new Exception(GetType().FullName + string.Format(".{0}(): aControls is null.", nameof(HotSensor)));
  }

  foreach(Control control in aControls) {
    Add(control);
  }
}

///////////////////////////
//
// Maintain add/remove
//
///////////////////////////
private void ControlHotChangedHandler(Control aControl, bool aNewHot, bool aOldHot) {
  TriggerHotChanged(aControl, aNewHot, aOldHot);
}

public void Add(Control aControl) {
  aControl.HotChanged += new ControlHotChangedDelegate(ControlHotChangedHandler);
}

public void Remove(Control aControl) {
  // Removal works with a new delegate instance because delegates for the same method and target
  // compare equal.
  aControl.HotChanged -= new ControlHotChangedDelegate(ControlHotChangedHandler);
}

///////////////////////////
//
// HotSensor as publisher
//
///////////////////////////
private void TriggerHotChanged(Control aControl, bool aNewHot, bool aOldHot) {
  // With no subscribers the notification is dropped.
  if(_HotChangedDelegate != null) {
    _HotChangedDelegate(aControl, aNewHot, aOldHot);
  }
}

public event ControlHotChangedDelegate HotChanged {
  add {
    _HotChangedDelegate = (ControlHotChangedDelegate)Delegator.Add(_HotChangedDelegate, value);
  }
  remove {
    _HotChangedDelegate = (ControlHotChangedDelegate)Delegator.Remove(_HotChangedDelegate, value);
  }
}
}
}
