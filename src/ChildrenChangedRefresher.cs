/*
 * Wraps each child add or remove on a control in a paint planner's Start and End calls, so a
 * repaint for the layout change can be planned. The constructor subscribes to the control's
 * form-change event and to all four Children events. Planners are looked up from the control's
 * main paint planner when the control gains a form, and cleared when it loses one. Every handler
 * acts only while the refresher is enabled and the control has a form; Start runs from the before
 * events and End from the after events.
 */
using System;

namespace quavono
{
    /// <summary>
    /// ChildrenChangedRefresher plans for a parent to repaint when it changes the child layout / z-order
    /// </summary>
    public class ChildrenChangedRefresher
    {
        private Control _Control;
        private bool _Enabled;
        private ChildAddedPaintPlanner _ChildAddedPaintPlanner;
        private ChildRemovedPaintPlanner _ChildRemovedPaintPlanner;
        
        public ChildrenChangedRefresher(Control aControl)
        {
            // The control must implement IChildren, because its Children events are needed;
            // otherwise the constructor throws before subscribing to anything.
            if (!(aControl is IChildren))
            {
                throw new Exception(GetType().FullName + string.Format(".ChildrenChangedRefresher(): {0} is not a {1}", aControl.GetType().Name, typeof(IChildren).Name));
            }
            _Control = aControl;
            _Control.AfterFormChanged += new ControlAfterFormChangedDelegate(AfterFormChangedHandler);
            ((IChildren)_Control).Children.BeforeChildAdded += new BeforeChildAddedDelegate(BeforeChildAddedHandler);
            ((IChildren)_Control).Children.BeforeChildRemoved += new BeforeChildRemovedDelegate(BeforeChildRemovedHandler);
            ((IChildren)_Control).Children.AfterChildAdded += new AfterChildAddedDelegate(AfterChildAddedHandler);
            ((IChildren)_Control).Children.AfterChildRemoved += new AfterChildRemovedDelegate(AfterChildRemovedHandler);
            _Enabled = true;
        }

        private void AfterFormChangedHandler(Control aControl, Form aNewForm, Form aOldForm)
        {
            if (aNewForm != null)
            {
                // Planners are found by their type in the main planner's collection, and the
                // result is cast to the concrete planner class.
                PaintPlannerCollection planners = aControl.PaintDeck.MainPaintPlanner.PaintPlanners;
                _ChildAddedPaintPlanner = (ChildAddedPaintPlanner)planners[typeof(ChildAddedPaintPlanner)];
                _ChildRemovedPaintPlanner = (ChildRemovedPaintPlanner)planners[typeof(ChildRemovedPaintPlanner)];
            }
            else
            {
                _ChildAddedPaintPlanner = null;
                _ChildRemovedPaintPlanner = null;
            }
        }

        private void BeforeChildAddedHandler(Control aChildControl)
        {
            // The Form check matches the planner lookup: the planners are set only while a form is
            // present and are null otherwise.
            if (_Enabled && _Control.Form != null)
            {
                _ChildAddedPaintPlanner.Start(aChildControl);
            }
        }

        private void BeforeChildRemovedHandler(Control aChildControl)
        {
            if (_Enabled && _Control.Form != null)
            {
                _ChildRemovedPaintPlanner.Start(aChildControl);
            }
        }

        private void AfterChildAddedHandler(Control aChildControl)
        {
            if (_Enabled && _Control.Form != null)
            {
                // Ends the plan that BeforeChildAddedHandler started for the same add.
                _ChildAddedPaintPlanner.End();
            }
        }

        private void AfterChildRemovedHandler(Control aChildControl)
        {
            if (_Enabled && _Control.Form != null)
            {
                _ChildRemovedPaintPlanner.End();
            }
        }
        
        public bool Enabled
        {
            get {return _Enabled;}
            // While the refresher is disabled, later child changes skip both Start and End.
            set {_Enabled = value;}
        }
    }
}
