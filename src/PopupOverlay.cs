/*
 * An overlay control that parents open popups and passes all popup work to a PopupDealer created
 * with it. Mouse-downs, non-client mouse-downs and form deactivation become hide requests on that
 * dealer. Its PopupCycle is raised by the dealer before each popup's own cycle.
 */
namespace quavono
{
	public class PopupOverlay : FormOverlay, IPopupController
	{
		private PopupDealer _Dealer;
		private PopupCycle _PopupCycle;

		/// <summary>
		/// Because the field is static, one setting covers every overlay. Both FormDeactivated here
		/// and PopupDealer.FormDeactivated check it.
		/// </summary>
		public static bool HideOnDeactivate = true;

		public PopupOverlay()
		{
			_Dealer = new PopupDealer(this);
			_PopupCycle = new PopupCycle();

			// Disables the children-changed and z-order-changed refreshers. Showing and hiding
			// popups changes both the children and the z-order of this overlay.
			ChildrenChangedRefresher.Enabled = false;
			((IChildren)this).Children.ZOrderChangedRefresher.Enabled = false;
		}

		/* Public Methods */
		public void Clear()
		{
			_Dealer.Clear();
		}

		public override void FormDeactivated()
		{
			base.FormDeactivated();

			if (HideOnDeactivate) _Dealer.FormDeactivated();
		}

		public override void MouseDown()
		{
			_Dealer.MouseDown();
		}

		public void ShowPopup(Popup aPopup)
		{
			_Dealer.ShowPopup(aPopup);
		}

		public void HidePopup(Popup aPopup)
		{
			_Dealer.HidePopup(aPopup);
		}

		public void AddTriggerRing(LockableTriggerRing aTriggerRing)
		{
			_Dealer.AddTriggerRing(aTriggerRing);
		}

		public void RemoveTriggerRing(LockableTriggerRing aTriggerRing)
		{
			_Dealer.RemoveTriggerRing(aTriggerRing);
		}

		/* Properties */
		public PopupDealer Controller
		{
			get { return _Dealer; }
		}

		public PopupCollection Popups
		{
			get { return _Dealer.Popups; }
		}

		public MouseDownContainsTunnel InertControls
		{
			get { return _Dealer.InertControls; }
		}

		public ThreadingBaton ShowPopupBaton
		{
			get { return _Dealer.ShowPopupBaton; }
		}

		public PopupCycle Cycle
		{
			get { return _PopupCycle; }
		}

		/// <summary>
		/// A press on the non-client area hides every popup that AllowHide handlers and locks
		/// permit.
		/// </summary>
		public override void NCMouseDown()
		{
			_Dealer.HideAllPopups();
		}

		void IPopupController.ShowPopup(Popup aPopup)
		{
			_Dealer.ShowPopup(aPopup);
		}

		void IPopupController.HidePopup(Popup aPopup)
		{
			_Dealer.HidePopup(aPopup);
		}
	}
}
