using System;

namespace quavono {
    // Controls handle some events themselves.  Some
    //  controls delegate their child controls: non-visible
    //  containers, for example like ButtonBar.

    // ControlSystem uses these objects to tunnel down
    //  into these control families.

    public class MouseDownTunnel {
        /// <summary>
        /// Hit-tests controls from last to first and stops at the first one that takes the press.
        /// </summary>
        private ControlCollection _Controls;
        private Control _Handler;

        public MouseDownTunnel(ControlCollection aControls) {
            _Controls = aControls;
        }

        private void MouseDown(Control aControl) {
            // aControl.Visible is a local visible, not a calculated
            //  visible.
            if (aControl.Enabled && aControl.Visible) {
                // FormOverlays may be big, even bigger than their
                //  clipping bounds.
                if (aControl is FormOverlay ||
                    aControl.CalculatedBounds.Scrolled.Contains(
                        aControl.MouseDownPoint)) {
                    // Children are tried before the container itself, so a child that takes the
                    // press becomes the handler and the container is skipped.
                    if (aControl is IChildren) {
                        ControlCollection children =
                            ((IChildren) aControl).Children.Controls;
                        MouseDown(children);
                        // Clicking on children of a container
                        //  finishes drags.
                        ((IChildren) aControl).Children.ChildClicker.MouseDown();
                    }
                    // The casts assume every control that can go hot also implements IDragger and
                    // IClicker.
                    if (_Handler == null && aControl.CanGoHot) { // You are not hot.
                        // See comment in MouseMove.
                        ((IDragger) aControl).Dragger.MouseDown();
                        ((IClicker) aControl).Clicker.MouseDown();
                        aControl.MouseDown();
                        // FormOverlays never are handlers since we wanted
                        //  to loop all of them and see if they are hot.
                        if (!(aControl is FormOverlay)) {
                            _Handler = aControl;
                        }
                    }
                }
            }
        }

        private void MouseDown(ControlCollection aControls) {
            // Walks from the end, so later controls, drawn on top, win the hit test; the loop ends
            // once a handler is found.
            for (int i = aControls.Count - 1; _Handler == null && i > -1; i--) {
                Control control = aControls[i];
                MouseDown(control);
            }
        }

        public void MouseDown() {
            // Cleared on every press so Handler only reports the control for this event.
            _Handler = null;
            MouseDown(_Controls);
        }

        public Control Handler {
            get {
                return _Handler;
            }
        }
    }
}
