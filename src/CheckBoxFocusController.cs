/*
 * Connects a check box to a focus ring. Attach hooks the box's enabled, visible and
 * left-mouse-down events, and Detach unhooks the same ones; a left click makes this the ring's
 * active controller. While active, On marks the box focused and lets Space toggle Checked, and Off
 * reverses both. The box leaves the ring when it becomes disabled or hidden, and rejoins once it
 * is both enabled and visible.
 */
using System.Windows.Forms;

namespace quavono
{
  public class CheckBoxFocusController : FocusController
  {
    private CheckBox _CheckBox;

    public CheckBoxFocusController(CheckBox aCheckBox) : base(aCheckBox)
    {
      _CheckBox = aCheckBox;
    }

    //
    // Private methods
    //

    private void SpaceKeyDownHandler(Key aKey)
    {
      _CheckBox.Checked = !_CheckBox.Checked;
    }
    private void LeftMouseDownHandler(Control aControl)
    {
      this.FocusRing.ActiveController = this;
    }
    private void CheckBoxEnabledChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
    {
      // Control's Enabled and Visible setters raise these events on every assignment, even when
      // the value is unchanged, so this guard keeps the ring from being updated for nothing.
      if (aNewValue != aOldValue)
      {
        if (!_CheckBox.Enabled)
        {
          this.FocusRing.Remove(this);
        }
        else
        {
          // Both flags are tested so that an enabled but hidden box does not rejoin the ring.
          if (_CheckBox.Visible && _CheckBox.Enabled)
          {
            this.FocusRing.Add(this);
          }
        }
      }
    }
    private void CheckBoxVisibleChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
    {
      if (aNewValue != aOldValue)
      {
        if (!_CheckBox.Visible)
        {
          this.FocusRing.Remove(this);
        }
        else
        {
          if (_CheckBox.Visible && _CheckBox.Enabled)
          {
            this.FocusRing.Add(this);
          }
        }
      }
    }

    //
    // Protected methods
    //

    protected override void On()
    {
      _CheckBox.Focuser.Focused = true;
      // Space is bound only while this controller is active, so it toggles just this box.
      this.Keyboard.Space.KeyDown += new KeyDownDelegate(SpaceKeyDownHandler);
    }
    protected override void Off()
    {
      _CheckBox.Focuser.Focused = false;
      this.Keyboard.Space.KeyDown -= new KeyDownDelegate(SpaceKeyDownHandler);
    }

    //
    // Public methods
    //

    public override void Attach(Form aForm)
    {
      _CheckBox.EnabledChanged += new ControlEnabledChangedDelegate(CheckBoxEnabledChangedHandler);
      _CheckBox.VisibleChanged += new ControlVisibleChangedDelegate(CheckBoxVisibleChangedHandler);
      ((IClicker)_CheckBox).Clicker.Cycle.LeftMouseDown += new LeftMouseDownDelegate(LeftMouseDownHandler);
    }
    public override void Detach(Form aForm)
    {
      _CheckBox.EnabledChanged -= new ControlEnabledChangedDelegate(CheckBoxEnabledChangedHandler);
      _CheckBox.VisibleChanged -= new ControlVisibleChangedDelegate(CheckBoxVisibleChangedHandler);
      ((IClicker)_CheckBox).Clicker.Cycle.LeftMouseDown -= new LeftMouseDownDelegate(LeftMouseDownHandler);
    }
  }
}
