namespace quavono
{
	/// <summary>
	/// Shows the drop-down control's shaodw in conjunction with a popup display. All other times the drop-down control's shadow is hidden.
	/// </summary>
	public class TextBoxDropDownShadowController
	{
		/// <summary>
		/// Parent is non-null exactly while the shadow is shown, so every handler tests it before
		/// Show or Hide.
		/// </summary>
		private quavono.ControlShadow _Shadow;
		private quavono.Popup _DropDownPopup;
		private quavono.Popup _ControlPopup;

		// aDropDownPopup - Popup that is normally attached to this controller.
		// aControlPopup - Popup that is attached in place of the popup.

		// aControlShadow - Shadow associated with the TextBoxDropDown control.
		public TextBoxDropDownShadowController(quavono.ControlShadow aControlShadow, quavono.Popup aDropDownPopup, quavono.Popup aControlPopup)
		{
			_Shadow = aControlShadow;

			_DropDownPopup = aDropDownPopup;
			// Both popups are hooked so the shadow follows whichever one is on screen.
			_DropDownPopup.Cycle.BeforeParented += new quavono.PopupBeforeParentedDelegate(DropDownPopupBeforeParentedHandler);
			_DropDownPopup.Cycle.AfterDeparented += new quavono.PopupAfterDeparentedDelegate(DropDownPopupAfterDeparentedHandler);

			_ControlPopup = aControlPopup;
			_ControlPopup.Cycle.BeforeParented += new quavono.PopupBeforeParentedDelegate(ControlPopupBeforeParentedHandler);
			_ControlPopup.Cycle.AfterDeparented += new quavono.PopupAfterDeparentedDelegate(ControlPopupAfterDeparentedHandler);
		}
		#region Events
		/// <summary>
		/// Hides first so the recalculated bounds are applied by a fresh Show, not drawn over the
		/// old shadow.
		/// </summary>
		private void DropDownPopupBeforeParentedHandler(quavono.Popup aPopup)
		{
			// Remove the shadow if it is shown.
			if (_Shadow.Parent != null)
			{
				_Shadow.Hide();
			}

			// Hide the shadow bottom right shadow if the control popup is shown and the drop down popup is aligned
			// with it.
			if (_DropDownPopup.Bounds.Width == _Shadow.Control.Bounds.Width)
			{
				// An equal width means the drop-down sits flush under the control, so the
				// bottom-right piece would overlap the popup.
				_Shadow.BottomRightVisible = false;
			}
			else
			{
				_Shadow.BottomRightVisible = true;
			}

			// Calculate the new size of the shadow.
			_Shadow.CalculateBounds();

			// Reapply the shadow with the recalculated bounds.
			if (_Shadow.Parent == null)
			{
				_Shadow.Show();
			}
		}
		/// <summary>
		/// If the control popup is still up, the shadow stays and only regains its bottom-right
		/// piece around that popup.
		/// </summary>
		private void DropDownPopupAfterDeparentedHandler(quavono.Popup aPopup)
		{
			if (_Shadow.Parent != null)
			{
				// If the controls popup is shown then show the shadow as is.
				if (_ControlPopup.IsDisplayed)
				{
					// Show the bottom right shadow.
					_Shadow.BottomRightVisible = true;

					// Recalculate the bounds to fit around the current visible popup.
					_Shadow.CalculateBounds();

					// Refresh the shadow.
					_Shadow.Refresh();
				}
				// Hide the shadow since the popups are hidden.
				else
				{
					_Shadow.Hide();
				}
			}
		}
		/// <summary>
		/// Only shows when no shadow is present, so a drop-down already shown keeps its own shadow
		/// settings.
		/// </summary>
		private void ControlPopupBeforeParentedHandler(quavono.Popup aPopup)
		{
			if (_Shadow.Parent == null)
			{
				_Shadow.BottomRightVisible = true;
				_Shadow.CalculateBounds();
				_Shadow.Show();
			}
		}
		private void ControlPopupAfterDeparentedHandler(quavono.Popup aPopup)
		{
			// Hide the shadow since no popups are shown.
			if (_Shadow.Parent != null)
			{
				_Shadow.Hide();
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Same width rule as showing the drop-down, for callers that resize while popups are up.
		/// </summary>
		public void UpdateBottomRightVisible()
		{
			if (_DropDownPopup.IsDisplayed && _DropDownPopup.Bounds.Width == _Shadow.Control.Bounds.Width)
			{
				// Hide the shadow bottom right shadow if the control popup is shown and the drop down popup is aligned
				// with it.
				_Shadow.BottomRightVisible = false;
			}
			else
			{
				_Shadow.BottomRightVisible = true;
			}
		}
		#endregion
	}
}
