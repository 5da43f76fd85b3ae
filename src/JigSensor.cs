/*
 * Watches a rectangle for any change that should invalidate it, then raises Changed and turns
 * itself off. On records the controls from both overlays whose scrolled, clipped form bounds
 * intersect the rectangle. It subscribes to those controls' change and hot events and to the popup
 * pool. Any relevant event raises Changed and then calls Off, which detaches all these handlers.
 * On must run before Off, because Off uses the popup overlay and the overlap list that On sets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace quavono {
public class JigSensor {

private JigSensorChangedDelegate _ChangedDelegate;

private ControlCollection _Overlaps;
private PopupOverlay _PopupOverlay;
private Rectangle _SensorRectangle;

public JigSensor() {
}

private ControlCollection FindOverlaps(FormOverlay aControlOverlay, Rectangle aBounds) {
  ControlCollection result = new ControlCollection();
  ControlIterator ci = new ControlIterator(aControlOverlay.Controls);
  while(ci.Next()) {
    if(ci.Current.CalculatedBounds.FormScrolledClipped.IntersectsWith(aBounds)) {
      result.Add(ci.Current);
    }
  }
  return result;
}

private void ControlChangedHandler(Control aControl) {
  // Changed is raised before the handlers are detached, so subscribers run while the sensor is
  // still on.
  TriggerChanged();

  //--Turn off the sensor--//
  Off();
}

private void ControlHotChangedHandler(Control aControl, bool aNewHot, bool aOldHot) {
  // A hot notification with no actual change of state is ignored.
  if(aNewHot == aOldHot) {
    return;
  }

  TriggerChanged();

  //--Turn off the sensor--//
  Off();
}

private void PoolAddedHandler(Control aControl) {
  //--Trigger if control intersects sensor rectangle--//
  if(aControl.CalculatedBounds.FormScrolledClipped.IntersectsWith(_SensorRectangle)) {
    TriggerChanged();

    //--Turn off the sensor--//
    Off();
  }
}

private void PoolRemovedHandler(Control aControl) {
  //--Trigger if control is attemping to leave the sensor rectangle--//
  if(_Overlaps.Contains(aControl)) {
    TriggerChanged();

    //--Turn off the sensor--//
    Off();
  }
}

public void On(FormOverlay aControlOverlay, PopupOverlay aPopupOverlay, Rectangle aBounds) {
  _PopupOverlay = aPopupOverlay;
  _PopupOverlay.Pool.Added += new ControlPoolAddedDelegate(PoolAddedHandler);
  _PopupOverlay.Pool.Removed += new ControlPoolRemovedDelegate(PoolRemovedHandler);

  _SensorRectangle = aBounds;

  ControlCollection overlaps = FindOverlaps(aControlOverlay, aBounds);
  ControlCollection overlaps2 = FindOverlaps(aPopupOverlay, aBounds);

  // Off iterates this merged list to detach handlers, and the pool removal check consults it.
  _Overlaps = new ControlCollection();
  foreach(Control control in overlaps) {
    _Overlaps.Add(control);
  }
  foreach(Control control in overlaps2) {
    _Overlaps.Add(control);
  }

  foreach(Control control in _Overlaps) {
    control.Changed += new ControlChangedDelegate(ControlChangedHandler);
    control.HotChanged += new ControlHotChangedDelegate(ControlHotChangedHandler);
  }
}

//--Turning off the JigSensor--//
public void Off() {
  //--Remove event handlers--//
  _PopupOverlay.Pool.Added -= new ControlPoolAddedDelegate(PoolAddedHandler);
  // Fresh delegate instances match the ones added in On because they wrap the same method and
  // target.
  _PopupOverlay.Pool.Removed -= new ControlPoolRemovedDelegate(PoolRemovedHandler);
  foreach(Control control in _Overlaps) {
    control.Changed -= new ControlChangedDelegate(ControlChangedHandler);
    control.HotChanged -= new ControlHotChangedDelegate(ControlHotChangedHandler);
  }

  //--Clear collection, so subsequent calls do nothing--//
  _Overlaps.Clear();
}

///////////////////////////
//
// Publisher
//
///////////////////////////
protected void TriggerChanged() {
  if(_ChangedDelegate != null) {
    _ChangedDelegate();
  }
}

public event JigSensorChangedDelegate Changed {
  add {
    _ChangedDelegate = (JigSensorChangedDelegate)Delegator.Add(_ChangedDelegate, value);
  }
  remove {
    _ChangedDelegate = (JigSensorChangedDelegate)Delegator.Remove(_ChangedDelegate, value);
  }
}
}
}
