/*
 * Keeps a list of controls with no duplicates. Each MouseDown call clears Handler and then sets it
 * to the first control, in list order, that is enabled, visible and whose Bounds contain its own
 * MouseDownPoint. Handler stays null when no control matches.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace quavono {
  public class MouseDownContainsTunnel {

    #region Construction

      public MouseDownContainsTunnel() {
        _Controls = new ControlCollection();
      }

    #endregion

    #region Implementation

      private void MouseDown(ControlCollection aControls) {
        int lIndex = 0;
        while (_Handler == null && lIndex < aControls.Count) {
          Control lControl = aControls[lIndex];
          bool lEnabled = lControl.Enabled && lControl.Visible;
          // The index only moves on a miss. On a hit, the null check on _Handler ends the loop, so
          // later controls are never tested.
          if (lEnabled && lControl.Bounds.Contains(lControl.MouseDownPoint)) _Handler = lControl;
          else lIndex++;
        }
      }

      public void MouseDown() {
        _Handler = null;
        MouseDown(_Controls);
      }

      public void Add(Control aControl) {
        if (!_Controls.Contains(aControl)) _Controls.Add(aControl);
      }

      public void Remove(Control aControl) {
        if (_Controls.Contains(aControl)) _Controls.Remove(aControl);
      }

      public Control Handler {
        get {
          return _Handler;
        }
      }

    #endregion

    #region Implementation

      private ControlCollection _Controls;

      private Control _Handler;

    #endregion

  }

}
