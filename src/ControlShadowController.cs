/*
 * Keeps a control's shadow in step with its drop-down popup. Before the popup is parented, the
 * shadow is hidden, recomputed and shown again; after the popup is deparented, it is hidden.
 * BottomRightVisible is false exactly when the popup and the control have the same width.
 */
namespace quavono
{
	public class ControlShadowController
	{
		private ControlShadow _Shadow;
		private Popup _DropDownPopup;

		public ControlShadowController(ControlShadow aControlShadow, Popup aDropDownPopup)
		{
			_Shadow = aControlShadow;
			_DropDownPopup = aDropDownPopup;
			_DropDownPopup.Cycle.BeforeParented += new PopupBeforeParentedDelegate(DropDownPopupBeforeParentedHandler);
			_DropDownPopup.Cycle.AfterDeparented += new PopupAfterDeparentedDelegate(DropDownPopupAfterDeparentedHandler);
		}

		private void DropDownPopupBeforeParentedHandler(Popup aPopup)
		{
			// Hiding first lets CalculateBounds and Show work from a detached shadow.
			if (_Shadow.Parent != null)
			{
				_Shadow.Hide();
			}
			if (_DropDownPopup.Bounds.Width == _Shadow.Control.Bounds.Width)
			{
				_Shadow.BottomRightVisible = false;
			}
			else
			{
				_Shadow.BottomRightVisible = true;
			}
			_Shadow.CalculateBounds();
			if (_Shadow.Parent == null)
			{
				_Shadow.Show();
			}
		}

		private void DropDownPopupAfterDeparentedHandler(Popup aPopup)
		{
			if (_Shadow.Parent != null)
			{
				_Shadow.Hide();
			}
		}

		public void UpdateBottomRightVisible()
		{
			// Same width rule, but applied only while the popup is displayed; otherwise the corner
			// is shown.
			if (_DropDownPopup.IsDisplayed && _DropDownPopup.Bounds.Width == _Shadow.Control.Bounds.Width)
			{
				_Shadow.BottomRightVisible = false;
			}
			else
			{
				_Shadow.BottomRightVisible = true;
			}
		}
	}
}
