using System;

namespace quavono {
    // Controls handle some events themselves.  Some
    //  controls delegate their child controls: non-visible
    //  containers, for example like ButtonBar.

    // ControlSystem uses these objects to tunnel down
    //  into these control families.

    public class SetCursorTunnel {
        /// <summary>
        /// Same walk as the mouse-move tunnel: the topmost hot control under the move point sets
        /// the cursor.
        /// </summary>
        private ControlCollection _Controls;
        private Control _Handler;

        public SetCursorTunnel(ControlCollection aControls) {
            _Controls = aControls;
        }

        private void SetCursor(Control aControl) {
            // aControl.Visible is a local visible, not a calculated
            //  visible.
            if (aControl.Enabled && aControl.Visible) {
                // FormOverlays may be big, even bigger than their
                //  clipping bounds.
                if (aControl is FormOverlay ||
                    aControl.CalculatedBounds.Scrolled.Contains(
                        aControl.MouseMovePoint)) {
                    // Children are tried first so the deepest control sets the cursor.
                    if (aControl is IChildren) {
                        ControlCollection children =
                            ((IChildren) aControl).Children.Controls;
                        SetCursor(children);
                    }
                    if (_Handler == null && aControl.CanGoHot) { // You are not hot.
                        ((ICursorSetter) aControl).CursorSetter.Set();
                        // FormOverlays never are handlers since we wanted
                        //  to loop all of them.
                        if (!(aControl is FormOverlay)) {
                            _Handler = aControl;
                        }
                    }
                }
            }
        }

        private void SetCursor(ControlCollection aControls) {
            // Last to first, stopping once a handler is set, so the topmost control wins.
            for (int i = aControls.Count - 1; _Handler == null && i > -1; i--) {
                Control control = aControls[i];
                SetCursor(control);
            }
        }

        public void SetCursor() {
            _Handler = null;
            SetCursor(_Controls);
        }
    }
}
