/*
 * A trigger whose popup appears at the mouse-up point when the right button is released. Any left
 * or right press hides a displayed popup, and every right release calls Show. A right click
 * therefore first hides the old popup on the press and then shows it again on the release. AfterOn
 * attaches the handlers to the trigger's own clicker and to each control in Controls, AfterOff
 * detaches them, and the two AfterControl overrides keep controls that are added or removed in
 * step.
 */
namespace quavono
{
	public class RightMouseUpMoveTrigger : Trigger
	{
		public RightMouseUpMoveTrigger(Control aControl, Popup aPopup) : base(aControl, aPopup, PopupAlignment.MouseUpPoint)
		{
		}

		private void LeftMouseDownHandler(Control aControl)
		{
			if(IsDisplayed)
			{
				Hide();
			}
		}
		
		private void RightMouseDownHandler(Control aControl)
		{
			if(IsDisplayed)
			{
				Hide();
			}
		}
		
		/// <summary>
		/// There is no IsDisplayed check here; in a normal click the press handler has already
		/// hidden the popup before this release runs.
		/// </summary>
		private void RightMouseUpHandler(Control aControl)
		{
			Show();
		}

		// interface Trigger
		protected override void AfterOn()
		{
			Clicker.Cycle.LeftMouseDown += new LeftMouseDownDelegate(LeftMouseDownHandler);
			Clicker.Cycle.RightMouseDown += new RightMouseDownDelegate(RightMouseDownHandler);
			Clicker.Cycle.RightMouseUp += new RightMouseUpDelegate(RightMouseUpHandler);
			// Children must implement IClicker, or the cast throws.
			foreach(Control child in Controls)
			{
				((IClicker)child).Clicker.Cycle.LeftMouseDown += new LeftMouseDownDelegate(LeftMouseDownHandler);
				((IClicker)child).Clicker.Cycle.RightMouseDown += new RightMouseDownDelegate(RightMouseDownHandler);
				((IClicker)child).Clicker.Cycle.RightMouseUp += new RightMouseUpDelegate(RightMouseUpHandler);
			}
		}

		protected override void AfterOff()
		{
			Clicker.Cycle.LeftMouseDown -= new LeftMouseDownDelegate(LeftMouseDownHandler);
			Clicker.Cycle.RightMouseDown -= new RightMouseDownDelegate(RightMouseDownHandler);
			Clicker.Cycle.RightMouseUp -= new RightMouseUpDelegate(RightMouseUpHandler);
			foreach(Control child in Controls)
			{
				((IClicker)child).Clicker.Cycle.LeftMouseDown -= new LeftMouseDownDelegate(LeftMouseDownHandler);
				((IClicker)child).Clicker.Cycle.RightMouseDown -= new RightMouseDownDelegate(RightMouseDownHandler);
				((IClicker)child).Clicker.Cycle.RightMouseUp -= new RightMouseUpDelegate(RightMouseUpHandler);
			}
		}

		protected override void AfterAddControl(Control aControl)
		{
			((IClicker)aControl).Clicker.Cycle.LeftMouseDown += new LeftMouseDownDelegate(LeftMouseDownHandler);
			((IClicker)aControl).Clicker.Cycle.RightMouseDown += new RightMouseDownDelegate(RightMouseDownHandler);
			((IClicker)aControl).Clicker.Cycle.RightMouseUp += new RightMouseUpDelegate(RightMouseUpHandler);
		}
		
		protected override void AfterRemoveControl(Control aControl)
		{
			((IClicker)aControl).Clicker.Cycle.LeftMouseDown -= new LeftMouseDownDelegate(LeftMouseDownHandler);
			((IClicker)aControl).Clicker.Cycle.RightMouseDown -= new RightMouseDownDelegate(RightMouseDownHandler);
			((IClicker)aControl).Clicker.Cycle.RightMouseUp -= new RightMouseUpDelegate(RightMouseUpHandler);
		}
	}
}
