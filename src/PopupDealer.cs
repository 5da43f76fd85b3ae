/*
 * Keeps the open popups of one PopupOverlay in show order and performs every show and hide.
 * ShowPopup first closes the popups that should not stay. InternalShowPopup then parents the popup
 * to the overlay, adds a shadow if asked, has the blaster draw it and records it, and
 * InternalHidePopup undoes those steps. Trigger controls of open popups are registered in a
 * MouseDownContainsTunnel, and a form mouse-down landing on none of them hides all popups.
 */
using Delegates = quavono;
using PopupControllerDelegates = quavono;

namespace quavono
{
	public class PopupDealer
	{
		private PopupOverlay _PopupOverlay;
		private PopupCollection _Popups;
		private TriggerRingCollection _TriggerRings;
		/// <summary>
		/// Set by Clear and reset by AddTriggerRing. While it is set, RemoveTriggerRing does
		/// nothing.
		/// </summary>
		private bool _Cleared;
		private ThreadingBaton _ShowPopupBaton;
		private MouseDownContainsTunnel _MouseDownContainsTunnel;

		/* Constructors */
		public PopupDealer(PopupOverlay aPopupOverlay)
		{
			_PopupOverlay = aPopupOverlay;

			_Popups = new PopupCollection();
			_TriggerRings = new TriggerRingCollection();
			_ShowPopupBaton = new ThreadingBaton();

			_MouseDownContainsTunnel = new MouseDownContainsTunnel();
		}

		/* Handlers */
		private void PopupClickHandler(Control aControl)
		{
			// A click inside a shown popup closes the popups opened after it from the same root
			// trigger, unless an AllowHide handler vetoes.
			Popup lPopup = (Popup)aControl;
			if (AllowHidePopup(lPopup)) HideChildPopups(lPopup);
		}

		/* Private Methods */
		private bool AllowHidePopup(Popup aPopup)
		{
			bool lAllow = true;

			_PopupOverlay.Cycle.TriggerAllowHide(aPopup, ref lAllow);
			aPopup.Cycle.TriggerAllowHide(aPopup, ref lAllow);

			return lAllow;
		}

		/* Public Methods */
		public void HideChildPopups(Popup aParentPopup)
		{
			// Popups are in show order, so entries after the parent's index were opened later.
			// Counting down keeps lower indices valid while InternalHidePopup removes entries. For
			// example, with [A, B, C] and parent A at index 0, C is checked and then B.
			int lChildIndex = _Popups.IndexOf(aParentPopup);
			for (int i = _Popups.Count - 1; i > lChildIndex; i--)
			{
				Popup lPopup = _Popups[i];

				// Popups from another root trigger stay open. No AllowHide or lock check is made
				// here.
				if (lPopup.RootTrigger == aParentPopup.RootTrigger)
				{
					_PopupOverlay.Cycle.TriggerBeforeHide(lPopup);
					lPopup.Cycle.TriggerBeforeHide(lPopup);
					InternalHidePopup(lPopup);
					_PopupOverlay.Cycle.TriggerAfterHide(lPopup);
					lPopup.Cycle.TriggerAfterHide(lPopup);
				}
			}
		}

		private void InternalHidePopup(Popup aPopup)
		{
			_PopupOverlay.Cycle.TriggerBeforeHideBlast(aPopup);
			aPopup.Cycle.TriggerBeforeHideBlast(aPopup);
			_PopupOverlay.PaintDeck.PopupBlaster.Hide(aPopup);
			_PopupOverlay.Cycle.TriggerAfterHideBlast(aPopup);
			aPopup.Cycle.TriggerAfterHideBlast(aPopup);

			if (aPopup.Shadow != null)
			{
				_PopupOverlay.Cycle.TriggerBeforeShadowDeparented(aPopup);
				aPopup.Cycle.TriggerBeforeShadowDeparented(aPopup);
				aPopup.Shadow.Parent = null;
				aPopup.Shadow = null;
			}

			((IClicker)aPopup).Clicker.Enabled = false;
			((IClicker)aPopup).Clicker.Cycle.Click -= new Delegates.ClickDelegate(PopupClickHandler);

			_PopupOverlay.Cycle.TriggerBeforeDeparented(aPopup);
			aPopup.Cycle.TriggerBeforeDeparented(aPopup);
			aPopup.Parent = null;
			_PopupOverlay.Cycle.TriggerAfterDeparented(aPopup);
			aPopup.Cycle.TriggerAfterDeparented(aPopup);

			// Undoes the registration made in InternalShowPopup, so a later mouse-down on this
			// control counts as outside.
			if (aPopup.Trigger != null) _MouseDownContainsTunnel.Remove(aPopup.Trigger.Control);

			_Popups.Remove(aPopup);
		}

		private void InternalShowPopup(Popup aPopup)
		{
			((IClicker)aPopup).Clicker.Enabled = true;
			((IClicker)aPopup).Clicker.Cycle.Click += new Delegates.ClickDelegate(PopupClickHandler);

			_PopupOverlay.Cycle.TriggerBeforeParented(aPopup);
			aPopup.Cycle.TriggerBeforeParented(aPopup);
			aPopup.Parent = _PopupOverlay;
			_PopupOverlay.Cycle.TriggerAfterParented(aPopup);
			aPopup.Cycle.TriggerAfterParented(aPopup);

			if (aPopup.ShowShadow)
			{
				_PopupOverlay.Cycle.TriggerBeforeShadowParented(aPopup);
				aPopup.Cycle.TriggerBeforeShadowParented(aPopup);
				// A fresh shadow is built on every show and given the popup's own ZOrder value.
				aPopup.Shadow = new PopupShadow(aPopup);
				aPopup.Shadow.Parent = _PopupOverlay;
				aPopup.Shadow.ZOrder.Value = aPopup.ZOrder.Value;
			}

			_PopupOverlay.Cycle.TriggerBeforeShowBlast(aPopup);
			aPopup.Cycle.TriggerBeforeShowBlast(aPopup);
			_PopupOverlay.PaintDeck.PopupBlaster.Show(aPopup);
			_PopupOverlay.Cycle.TriggerAfterShowBlast(aPopup);
			aPopup.Cycle.TriggerAfterShowBlast(aPopup);

			_Popups.Add(aPopup);

			// A mouse-down on this trigger's control will not make MouseDown hide all popups.
			if (aPopup.Trigger != null) _MouseDownContainsTunnel.Add(aPopup.Trigger.Control);
		}

		private bool IsUnlocked(Popup lPopup)
		{
			// Only a LockableTrigger with Locked true counts as locked. HideAllPopups skips such
			// popups, so they survive outside clicks, non-client clicks and deactivation.
			if (lPopup.Trigger is LockableTrigger && ((LockableTrigger)lPopup.Trigger).Locked)
				return false;

			return true;
		}

		public void Clear()
		{
			_Cleared = true;

			// Each ring is cast to LockableTriggerRing. Unlocking hides the locked popup and
			// clears its lock before HideAllPopups runs.
			foreach (LockableTriggerRing r in _TriggerRings)
				if (r.Locked) r.Unlock();

			_TriggerRings.Clear();

			if (_Popups.Count > 0) HideAllPopups();
		}

		public void FormDeactivated()
		{
			if (PopupOverlay.HideOnDeactivate) HideAllPopups();
		}

		public void MouseDown()
		{
			System.Drawing.Point lMouseDownPoint = _PopupOverlay.Mouse.FormMouseDownPoint;

			_MouseDownContainsTunnel.MouseDown();

			if (_MouseDownContainsTunnel.Handler == null) HideAllPopups();
		}

		public void AddTriggerRing(LockableTriggerRing aTriggerRing)
		{
			_Cleared = false;

			_TriggerRings.Add(aTriggerRing);
		}

		public void RemoveTriggerRing(LockableTriggerRing aTriggerRing)
		{
			if (!_Cleared) _TriggerRings.Remove(aTriggerRing);
		}

		public void ShowPopup(Popup aPopup)
		{
			// A trigger without a control is rejected before any event fires. A popup with no
			// trigger is allowed.
			if (aPopup.Trigger != null && aPopup.Trigger.Control == null)
				throw new System.Exception(GetType().Name +
					string.Format(".InternalShowPopup(): {0} popup trigger has no control.",
					aPopup.Trigger.GetType().Name));

			_PopupOverlay.Cycle.TriggerBeforeShow(aPopup);
			aPopup.Cycle.TriggerBeforeShow(aPopup);

			if (_Popups.Count > 0)
			{
				Popup lParentPopup = null;
				// When the trigger's control sits inside another popup, only that popup's later
				// children close, so the chain of parents stays open. Otherwise every allowed,
				// unlocked popup closes.
				if (aPopup.Trigger != null) lParentPopup = aPopup.Trigger.Control.PopupParent;

				if (lParentPopup != null) HideChildPopups(lParentPopup);
				else HideAllPopups();
			}

			InternalShowPopup(aPopup);

			_PopupOverlay.Cycle.TriggerAfterShow(aPopup);
			aPopup.Cycle.TriggerAfterShow(aPopup);
		}

		public void HidePopup(Popup aPopup)
		{
			if (_Popups.Contains(aPopup))
			{
				_PopupOverlay.Cycle.TriggerBeforeHide(aPopup);
				aPopup.Cycle.TriggerBeforeHide(aPopup);
				HideChildPopups(aPopup);
				InternalHidePopup(aPopup);
				_PopupOverlay.Cycle.TriggerAfterHide(aPopup);
				aPopup.Cycle.TriggerAfterHide(aPopup);
			}
		}

		public void HideAllPopups()
		{
			// The loop works on a clone because InternalHidePopup removes entries from Popups.
			// Closing runs from newest to oldest.
			PopupCollection lPopups = _Popups.Clone();

			for (int i = lPopups.Count - 1; i > -1; i--)
			{
				Popup lPopup = lPopups[i];

				if (AllowHidePopup(lPopup) && (IsUnlocked(lPopup)))
				{
					_PopupOverlay.Cycle.TriggerBeforeHide(lPopup);
					lPopup.Cycle.TriggerBeforeHide(lPopup);
					InternalHidePopup(lPopup);
					_PopupOverlay.Cycle.TriggerAfterHide(lPopup);
					lPopup.Cycle.TriggerAfterHide(lPopup);
				}
			}
		}

		public PopupCollection Popups
		{
			get { return _Popups; }
		}

		public MouseDownContainsTunnel MouseDownContainsTunnel
		{
			get { return _MouseDownContainsTunnel; }
		}

		/// <summary>
		/// Returns the same tunnel object as MouseDownContainsTunnel.
		/// </summary>
		public MouseDownContainsTunnel InertControls
		{
			get { return _MouseDownContainsTunnel; }
		}

		public ThreadingBaton ShowPopupBaton
		{
			get { return _ShowPopupBaton; }
		}
	}
}
