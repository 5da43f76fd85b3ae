using System;

namespace quavono {
    // Controls handle some events themselves.  Some
    //  controls delegate their child controls: non-visible
    //  containers, for example, like ButtonBar.

    // ControlSystem uses these objects to tunnel down
    //  into these control families.

    public class MouseMoveTunnel {
        /// <summary>
        /// Same walk as the mouse-down tunnel, but uses the move point and only calls the dragger
        /// and the control.
        /// </summary>
        private ControlCollection _Controls;
        private Control _Handler;

        /// <summary>
        /// Wraps a single control so one subtree can be hit-tested on its own.
        /// </summary>
        public MouseMoveTunnel(Control aControl) {
            _Controls = new ControlCollection();
            _Controls.Add(aControl);
        }

        public MouseMoveTunnel(ControlCollection aControls) {
            _Controls = aControls;
        }

        private void MouseMove(Control aControl) {
            // aControl.Visible is a local visible, not a calculated
            //  visible.
            if (aControl.Enabled && aControl.Visible) {
                // FormOverlays may be big, even bigger than their
                //  clipping bounds.
                if (aControl is FormOverlay || // always hot test FormOverlays
                    aControl.CalculatedBounds.Scrolled.Contains(
                        aControl.MouseMovePoint)) {
                    // Children are tested first so the deepest hot child becomes the handler.
                    if (aControl is IChildren) {
                        ControlCollection children =
                            ((IChildren) aControl).Children.Controls;
                        MouseMove(children);
                    }
                    // Only the first control to go hot gets the move; any control behind it gets
                    // none.
                    if (_Handler == null && aControl.CanGoHot) { // You are not hot.
                        // This isn't perfect.  If this control doesn't hot,
                        //  then lower controls will not be able to suck the
                        //  any dragger still in the process of dragging.
                        // You can make sub controls for something
                        //  that is draggable.
                        ((IDragger) aControl).Dragger.MouseMove();
                        aControl.MouseMove();
                        // FormOverlays never are handlers since we wanted
                        //  to loop all of them and see if they are hot.
                        if (!(aControl is FormOverlay)) {
                            _Handler = aControl;
                        }
                    }
                }
            }
        }

        private void MouseMove(ControlCollection aControls) {
            // Last to first, stopping once a handler is set, so the topmost hot control wins.
            for (int i = aControls.Count - 1; _Handler == null && i > -1; i--) {
                Control control = aControls[i];
                MouseMove(control);
            }
        }

        public void MouseMove() {
            // Reset per move so a handler from an earlier move never carries over.
            _Handler = null;
            MouseMove(_Controls);
        }

        public Control Handler {
            get {
                return _Handler;
            }
        }
    }
}
