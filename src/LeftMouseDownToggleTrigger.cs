/*
 * Shows and hides a popup on left mouse-down over the trigger's control. While the trigger is on
 * it listens for left mouse-downs; each press shows the popup if it is hidden and hides it if it
 * is displayed.
 */
namespace quavono
{
    public class LeftMouseDownToggleTrigger : Trigger
    {
        public LeftMouseDownToggleTrigger(Control aControl, Popup aPopup)
            : base(aControl, aPopup)
		{
		}

        public LeftMouseDownToggleTrigger(Control aControl, Popup aPopup, PopupAlignment aPopupAlignment)
            : base(aControl, aPopup, aPopupAlignment)
        {
        }

        public LeftMouseDownToggleTrigger(Control aControl, Popup aPopup, Control aPositionControl, PopupAlignment aPopupAlignment)
            : base(aControl, aPopup, aPositionControl, aPopupAlignment)
		{
		}

		protected override void AfterOn()
		{
            this.Clicker.Cycle.LeftMouseDown += new LeftMouseDownDelegate(LeftMouseDownHandler);
		}

		protected override void AfterOff()
		{
            // Removal works with a new delegate instance because delegates compare equal on target
            // and method, so this detaches the handler added in AfterOn.
            this.Clicker.Cycle.LeftMouseDown -= new LeftMouseDownDelegate(LeftMouseDownHandler);
		}

		/// <summary>
		/// Virtual so subclasses can change what a press does; the control argument is not used.
		/// </summary>
		protected virtual void LeftMouseDownHandler(Control aControl)
        {
            if (IsDisplayed)
            {
                Hide();
            }
            else
            {
                Show();
            }
		}
    }
}
