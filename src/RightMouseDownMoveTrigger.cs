/*
 * A trigger that shows its popup at the mouse-down point on a right button press, moves it on a
 * later right press while it is shown, and hides it on a left press. AfterOn and AfterOff attach
 * and detach the same handlers on the trigger's own clicker and on every control in Controls.
 * AfterAddControl and AfterRemoveControl keep controls that are added or removed while the trigger
 * is on in step.
 */
namespace quavono
{
	public class RightMouseDownMoveTrigger : Trigger
	{
		public RightMouseDownMoveTrigger(Control aControl, Popup aPopup) : base(aControl, aPopup, PopupAlignment.MouseDownPoint)
		{
		}
		
		private void LeftMouseDownHandler(Control aControl)
		{
			if(IsDisplayed)
			{
				Hide();
			}
		}
		
		/// <summary>
		/// A right press while the popup is shown calls Move rather than Show, so the popup follows
		/// repeated right presses.
		/// </summary>
		private void RightMouseDownHandler(Control aControl)
		{
			if(IsDisplayed)
			{
				Move();
			}
			else
			{
				Show();				
			}
		}

		// interface Trigger
		protected override void AfterOn()
		{
			Clicker.Cycle.LeftMouseDown += new LeftMouseDownDelegate(LeftMouseDownHandler);
			Clicker.Cycle.RightMouseDown += new RightMouseDownDelegate(RightMouseDownHandler);
			// Each child is cast to IClicker, so a control that does not implement it throws
			// InvalidCastException here.
			foreach(Control child in Controls)
			{
				((IClicker)child).Clicker.Cycle.LeftMouseDown += new LeftMouseDownDelegate(LeftMouseDownHandler);
				((IClicker)child).Clicker.Cycle.RightMouseDown += new RightMouseDownDelegate(RightMouseDownHandler);
			}
		}

		protected override void AfterOff()
		{
			Clicker.Cycle.LeftMouseDown -= new LeftMouseDownDelegate(LeftMouseDownHandler);
			Clicker.Cycle.RightMouseDown -= new RightMouseDownDelegate(RightMouseDownHandler);
			foreach(Control child in Controls)
			{
				((IClicker)child).Clicker.Cycle.LeftMouseDown -= new LeftMouseDownDelegate(LeftMouseDownHandler);
				((IClicker)child).Clicker.Cycle.RightMouseDown -= new RightMouseDownDelegate(RightMouseDownHandler);
			}
		}

		protected override void AfterAddControl(Control aControl)
		{
			((IClicker)aControl).Clicker.Cycle.LeftMouseDown += new LeftMouseDownDelegate(LeftMouseDownHandler);
			((IClicker)aControl).Clicker.Cycle.RightMouseDown += new RightMouseDownDelegate(RightMouseDownHandler);
		}
		
		protected override void AfterRemoveControl(Control aControl)
		{
			((IClicker)aControl).Clicker.Cycle.LeftMouseDown -= new LeftMouseDownDelegate(LeftMouseDownHandler);
			((IClicker)aControl).Clicker.Cycle.RightMouseDown -= new RightMouseDownDelegate(RightMouseDownHandler);
		}
	}
}
