/*
 * Holds the latest simulated mouse state for a form: where the last press, move and release
 * happened and which button is down or was clicked. Callers record each event before it is
 * dispatched and clear the click flags with AfterMouseUp once handling is done.
 */
using System.Windows.Forms;
using System.Drawing;

namespace quavono {
    // This class is for collecting mouse data.  Objects interested
    //  in mouse events can reference the Mouse object and ask it for
    //  the data they need.
    public class Mouse {
        private bool _LeftButtonClicked;
        private bool _LeftButtonDown;
        private bool _RightButtonClicked;
        private bool _RightButtonDown;
        private Point _FormMouseDownPoint;
        private Point _FormMouseMovePoint;
        private Point _FormMouseUpPoint;

        /// <summary>
        /// Clears the button flags only; the three points keep their last values.
        /// </summary>
        public void Reset() {
            _LeftButtonClicked = false;
            _LeftButtonDown = false;
            _RightButtonClicked = false;
            _RightButtonDown = false;
        }

        /// <summary>
        /// Both clicked flags are cleared first, so only the button just pressed counts as clicked.
        /// Any button other than left or right clears them without setting anything.
        /// </summary>
        public void BeforeMouseDown(Point aFormMouseDownPoint, MouseButtons aMouseButton) {
            _FormMouseDownPoint = aFormMouseDownPoint;
            _RightButtonClicked = false;
            _LeftButtonClicked = false;
            if (aMouseButton == MouseButtons.Left) {
                _LeftButtonDown = true;
                _LeftButtonClicked = true;
            }
            else if (aMouseButton == MouseButtons.Right) {
                _RightButtonDown = true;
                _RightButtonClicked = true;
            }
        }

        public void BeforeMouseMove(Point aFormMouseMovePoint) {
            _FormMouseMovePoint = aFormMouseMovePoint;
        }

        /// <summary>
        /// Leaves the clicked flag set, so handlers of the release still see which button was
        /// clicked until AfterMouseUp.
        /// </summary>
        public void BeforeMouseUp(Point aFormMouseUpPoint, MouseButtons aMouseButton) {
            _FormMouseUpPoint = aFormMouseUpPoint;
            if (aMouseButton == MouseButtons.Left) {
                _LeftButtonDown = false;
            }
            else if (aMouseButton == MouseButtons.Right) {
                _RightButtonDown = false;
            }
        }

        // Call after all mouse handling is complete.
        public void AfterMouseUp() {
            _RightButtonClicked = false;
            _LeftButtonClicked = false;
        }

        public bool LeftButtonClicked {
            get {
                return _LeftButtonClicked;
            }
        }

        public bool LeftButtonDown {
            get {
                return _LeftButtonDown;
            }
        }

        public bool RightButtonClicked {
            get {
                return _RightButtonClicked;
            }
        }

        public bool RightButtonDown {
            get {
                return _RightButtonDown;
            }
        }

        public Point FormMouseDownPoint {
            get {
                return _FormMouseDownPoint;
            }
        }

        public Point FormMouseMovePoint {
            get {
                return _FormMouseMovePoint;
            }
        }

        public Point FormMouseUpPoint {
            get {
                return _FormMouseUpPoint;
            }
        }
    }
}
