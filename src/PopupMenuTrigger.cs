/*
 * Shows a popup at the mouse-up point when the right button is released over the control, and
 * hides it on any mouse-down there. For a control that implements IChildren, presses on its
 * children use arming. A right mouse-down on a child hides the open popup, arms the trigger and
 * raises Armed, and the matching right mouse-up shows the popup only if it is still armed. AfterOn
 * and AfterOff use the same IChildren test, so the subscriptions stay paired.
 */
using Delegates = quavono;

namespace quavono
{
	public class PopupMenuTrigger : Trigger
	{
		/// <summary>
		/// Set by a child right mouse-down, and cleared by the next child right mouse-up or by
		/// Disarm.
		/// </summary>
		private bool _Armed;
		private PopupMenuTriggerArmedDelegate _ArmedDelegate;

		/* Constructors */
		public PopupMenuTrigger(Control aControl, Popup aPopup) : base(aControl, aPopup, PopupAlignment.MouseUpPoint) { }

		/* Event Event Handlers */

		/*----------------- ChildLeftMouseDownHandler ------------------*/
		private void ChildLeftMouseDownHandler(Control aControl)
		{
			if (IsDisplayed) Hide();
		}
		/*----------------- ChildRightMouseDownHandler ------------------*/
		private void ChildRightMouseDownHandler(Control aControl)
		{
			if (IsDisplayed) Hide();

			// Arming comes after the hide, so the release that follows opens the popup again.
			_Armed = true;
			TriggerArmed();
		}

		/*----------------- ChildRightMouseUpHandler ------------------*/
		private void ChildRightMouseUpHandler(Control aControl)
		{
			if (_Armed)
			{
				// Clearing first means that a second child right mouse-up without a new press
				// shows nothing.
				_Armed = false;
				Show();
			}
		}

		/*----------------- LeftMouseDownHandler ------------------*/
		private void LeftMouseDownHandler(Control aControl)
		{
			if (IsDisplayed) Hide();
		}

		/*----------------- RightMouseDownHandler ------------------*/
		private void RightMouseDownHandler(Control aControl)
		{
			if (IsDisplayed) Hide();
		}

		/*----------------- RightMouseUpHandler ------------------*/
		private void RightMouseUpHandler(Control aControl)
		{
			// Unlike the child path, a right mouse-up on the control itself shows the popup with
			// no arming check.
			Show();
		}

		/* Methods */

		/*----------------- AfterOn ------------------*/
		protected override void AfterOn()
		{
			if (Control is IChildren)
			{
				Clicker lChildClicker = ((IChildren)Control).Children.ChildClicker;
				lChildClicker.Cycle.RightMouseDown += new Delegates.RightMouseDownDelegate(ChildRightMouseDownHandler);
				lChildClicker.Cycle.RightMouseUp += new Delegates.RightMouseUpDelegate(ChildRightMouseUpHandler);
				lChildClicker.Cycle.LeftMouseDown += new Delegates.LeftMouseDownDelegate(ChildLeftMouseDownHandler);
			}

			Clicker.Cycle.LeftMouseDown += new Delegates.LeftMouseDownDelegate(LeftMouseDownHandler);
			Clicker.Cycle.RightMouseDown += new Delegates.RightMouseDownDelegate(RightMouseDownHandler);
			Clicker.Cycle.RightMouseUp += new Delegates.RightMouseUpDelegate(RightMouseUpHandler);
		}

		/*----------------- AfterOff ------------------*/
		protected override void AfterOff()
		{
			if (Control is IChildren)
			{
				Clicker lChildClicker = ((IChildren)Control).Children.ChildClicker;
				lChildClicker.Cycle.RightMouseDown -= new Delegates.RightMouseDownDelegate(ChildRightMouseDownHandler);
				lChildClicker.Cycle.RightMouseUp -= new Delegates.RightMouseUpDelegate(ChildRightMouseUpHandler);
				lChildClicker.Cycle.LeftMouseDown -= new Delegates.LeftMouseDownDelegate(ChildLeftMouseDownHandler);
			}

			Clicker.Cycle.LeftMouseDown -= new Delegates.LeftMouseDownDelegate(LeftMouseDownHandler);
			Clicker.Cycle.RightMouseDown -= new Delegates.RightMouseDownDelegate(RightMouseDownHandler);
			Clicker.Cycle.RightMouseUp -= new Delegates.RightMouseUpDelegate(RightMouseUpHandler);
		}

		public void Disarm()
		{
			// Lets callers cancel the show that a pending child right mouse-up would cause.
			_Armed = false;
		}

		/* Events */
		public void TriggerArmed()
		{
			if (_ArmedDelegate != null) _ArmedDelegate(this);
		}

		public event PopupMenuTriggerArmedDelegate Armed
		{
			add
			{
				_ArmedDelegate = (PopupMenuTriggerArmedDelegate)
					Delegator.Add(_ArmedDelegate, value);
			}

			remove
			{
				_ArmedDelegate = (PopupMenuTriggerArmedDelegate)
					Delegator.Remove(_ArmedDelegate, value);
			}
		}
	}
}
