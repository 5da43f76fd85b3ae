/*
 * Raises one Changed event whenever any control in its own list fires Changed, but only while the
 * sensor is switched on. On subscribes to every listed control and Off unsubscribes from every
 * one. Add and Remove update the list and also subscribe or unsubscribe when the sensor is on, so
 * the subscriptions follow the on/off state. A reentrancy flag means that a Changed handler which
 * itself changes a watched control does not raise Changed again from inside itself.
 */
using System;

namespace quavono
{
    /// <summary>
    /// ChangeSensor detects if any of its controls have changed provided
    /// the controls are added (relationship points created) prior to the
    /// ChangeSensor being turned on.
    /// </summary>
    public class ChangeSensor
    {
        private ChangeSensorChangedDelegate _ChangedDelegate;
        private ControlCollection _Controls;
        private bool _On;
        private bool _TriggeringChange;
        
        public ChangeSensor(ControlCollection aControls)
        {
            // The sensor works on a new collection that holds the same controls, so later adds to
            // or removes from the caller's collection do not change what it watches.
            _Controls = aControls.Clone();
        }
        
        private void ControlChangedHandler(Control aControl)
        {
            // While the sensor's Changed handlers are running, further control changes they cause
            // are ignored instead of re-raising Changed.
            if (!_TriggeringChange)
            {
                _TriggeringChange = true;
                try
                {
                    TriggerChanged();
                }
                finally
                {
                    // The flag is reset in finally, so a handler that throws does not leave the
                    // sensor silenced for good.
                    _TriggeringChange = false;
                }
            }
        }

        public void Add(Control aControl)
        {
            // ControlCollection.Add throws on null or on a control already listed, and it does so
            // before any subscription is made.
            _Controls.Add(aControl);
            if (_On)
            {
                aControl.Changed += new ControlChangedDelegate(ControlChangedHandler);
            }
        }

        public void Remove(Control aControl)
        {
            _Controls.Remove(aControl);
            if (_On)
            {
                // Removing a newly created delegate still works, because delegate removal matches
                // on target and method, not on the instance.
                aControl.Changed -= new ControlChangedDelegate(ControlChangedHandler);
            }
        }

        public void On()
        {
            _On = true;
            foreach (Control c in _Controls)
            {
                c.Changed += new ControlChangedDelegate(ControlChangedHandler);
            }
        }

        public void Off()
        {
            _On = false;
            foreach (Control c in _Controls)
            {
                c.Changed -= new ControlChangedDelegate(ControlChangedHandler);
            }
        }

        protected void TriggerChanged()
        {
            if (_ChangedDelegate != null)
            {
                _ChangedDelegate();
            }
        }

        public event ChangeSensorChangedDelegate Changed
        {
            add
            {
                _ChangedDelegate = (ChangeSensorChangedDelegate)Delegate.Combine(_ChangedDelegate, value);
            }
            remove
            {
                _ChangedDelegate = (ChangeSensorChangedDelegate)Delegate.Remove(_ChangedDelegate, value);
            }
        }
    }
}
