using System;

namespace quavono {
    // Controls handle some events themselves.  Some
    //  controls delegate their child controls: non-visible
    //  containers, for example like ButtonBar.

    // ControlSystem uses these objects to tunnel down
    //  into these control families.

    public class MouseUpTunnel {
        /// <summary>
        /// Same walk as the mouse-down tunnel, but tests the mouse-up point.
        /// </summary>
        private ControlCollection _Controls;
        private Control _Handler;

        public MouseUpTunnel(ControlCollection aControls) {
            _Controls = aControls;
        }

        private void MouseUp(Control aControl) {
            // aControl.Visible is a local visible, not a calculated
            //  visible.
            if (aControl.Enabled && aControl.Visible) {
                // FormOverlays may be big, even bigger than their
                //  clipping bounds.
                if (aControl is FormOverlay ||
                    aControl.CalculatedBounds.Scrolled.Contains(
                        aControl.MouseUpPoint)) {
                    if (aControl is IChildren) {
                        ControlCollection children =
                            ((IChildren) aControl).Children.Controls;
                        // The ChildClicker is told of the release after the children have been
                        // tested.
                        MouseUp(children);
                        // Clicking on children of a container
                        //  stops drags.
                        ((IChildren) aControl).Children.ChildClicker.MouseUp();
                    }
                    // Unlike mouse down, the control is told before its dragger and clicker.
                    if (_Handler == null && aControl.CanGoHot) { // You are not hot.
                        // This isn't perfect.  Lower controls may not be able to
                        //  activate if an upper dragger never hots.
                        aControl.MouseUp();
                        ((IDragger) aControl).Dragger.MouseUp();
                        ((IClicker) aControl).Clicker.MouseUp();
                        // FormOverlays never are handlers since we wanted
                        //  to loop all of them and see if they are hot.
                        if (!(aControl is FormOverlay)) {
                            _Handler = aControl;
                        }
                    }
                }
            }
        }

        private void MouseUp(ControlCollection aControls) {
            // Last to first so the topmost control takes the release and the search stops.
            for (int i = aControls.Count - 1; _Handler == null && i > -1; i--) {
                Control control = aControls[i];
                MouseUp(control);
            }
        }

        public void MouseUp() {
            // Reset per release so Handler reflects only this event.
            _Handler = null;
            MouseUp(_Controls);
        }

        public Control Handler {
            get {
                return _Handler;
            }
        }
    }
}
