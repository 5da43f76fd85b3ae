/*
 * Holds one handler chain per popup lifecycle stage and raises each chain on request. Each stage
 * has a Trigger method that calls its chain only when it is non-null. Each stage also has an event
 * whose add and remove store the result of Delegator.Add or Delegator.Remove. PopupDealer raises
 * every stage twice, first on the overlay's cycle and then on the popup's own cycle. The two
 * shadow stages pass handlers the popup's Shadow rather than the popup.
 */
using Delegates = quavono;

namespace quavono
{
	public class PopupCycle
	{
		/// <summary>
		/// Each chain stays null until its event gets a handler, and the null checks make raising
		/// an unsubscribed stage do nothing.
		/// </summary>
		private Delegates.PopupBeforeParentedDelegate _BeforeParentedDelegate;
		private Delegates.PopupBeforeDeparentedDelegate _BeforeDeparentedDelegate;
		private Delegates.PopupAfterParentedDelegate _AfterParentedDelegate;
		private Delegates.PopupAfterDeparentedDelegate _AfterDeparentedDelegate;
		private Delegates.PopupBeforeShadowParentedDelegate _BeforeShadowParentedDelegate;
		private Delegates.PopupBeforeShadowDeparentedDelegate _BeforeShadowDeparentedDelegate;
		private Delegates.PopupBeforeShowDelegate _BeforeShowDelegate;
		private Delegates.PopupAfterShowDelegate _AfterShowDelegate;
		private Delegates.PopupBeforeShowBlastDelegate _BeforeShowBlastDelegate;
		private Delegates.PopupAfterShowBlastDelegate _AfterShowBlastDelegate;
		private Delegates.PopupBeforeHideDelegate _BeforeHideDelegate;
		private Delegates.PopupAfterHideDelegate _AfterHideDelegate;
		private Delegates.PopupBeforeHideBlastDelegate _BeforeHideBlastDelegate;
		private Delegates.PopupAfterHideBlastDelegate _AfterHideBlastDelegate;
		/// <summary>
		/// This is the only chain with a ref argument, so its handlers can change the caller's
		/// allow-hide flag.
		/// </summary>
		private Delegates.PopupAllowHideDelegate _AllowHideDelegate;

		/* ----------------- TriggerBeforeParented ----------------- */
		public void TriggerBeforeParented(Popup aPopup)
		{
			// PopupDealer raises this from InternalShowPopup just before the popup's Parent is set
			// to the overlay.
			if (_BeforeParentedDelegate != null) _BeforeParentedDelegate(aPopup);
		}

		public event Delegates.PopupBeforeParentedDelegate BeforeParented
		{
			add
			{
				// The stored chain is replaced by whatever Delegator.Add returns, cast back to the
				// event's delegate type. Every event below follows the same pattern.
				_BeforeParentedDelegate = (Delegates.PopupBeforeParentedDelegate)
					Delegator.Add(_BeforeParentedDelegate, value);
			}

			remove
			{
				_BeforeParentedDelegate = (Delegates.PopupBeforeParentedDelegate)
					Delegator.Remove(_BeforeParentedDelegate, value);
			}
		}

		/* ----------------- TriggerBeforeDeparented ----------------- */
		public void TriggerBeforeDeparented(Popup aPopup)
		{
			// Raised from InternalHidePopup after the blaster has hidden the popup and any shadow
			// was detached, just before Parent is cleared.
			if (_BeforeDeparentedDelegate != null) _BeforeDeparentedDelegate(aPopup);
		}

		public event Delegates.PopupBeforeDeparentedDelegate BeforeDeparented
		{
			add
			{
				_BeforeDeparentedDelegate = (Delegates.PopupBeforeDeparentedDelegate)
					Delegator.Add(_BeforeDeparentedDelegate, value);
			}

			remove
			{
				_BeforeDeparentedDelegate = (Delegates.PopupBeforeDeparentedDelegate)
					Delegator.Remove(_BeforeDeparentedDelegate, value);
			}
		}

		/* ----------------- TriggerAfterParented ----------------- */
		public void TriggerAfterParented(Popup aPopup)
		{
			// Raised right after Parent becomes the overlay, before any shadow is built or the
			// blaster shows the popup.
			if (_AfterParentedDelegate != null) _AfterParentedDelegate(aPopup);
		}

		public event Delegates.PopupAfterParentedDelegate AfterParented
		{
			add
			{
				_AfterParentedDelegate = (Delegates.PopupAfterParentedDelegate)
					Delegator.Add(_AfterParentedDelegate, value);
			}

			remove
			{
				_AfterParentedDelegate = (Delegates.PopupAfterParentedDelegate)
					Delegator.Remove(_AfterParentedDelegate, value);
			}
		}

		/* ----------------- TriggerAfterDeparented ----------------- */
		public void TriggerAfterDeparented(Popup aPopup)
		{
			// Raised after Parent is null, while the popup is still in the dealer's Popups. It is
			// removed only at the end of InternalHidePopup.
			if (_AfterDeparentedDelegate != null) _AfterDeparentedDelegate(aPopup);
		}

		public event Delegates.PopupAfterDeparentedDelegate AfterDeparented
		{
			add
			{
				_AfterDeparentedDelegate = (Delegates.PopupAfterDeparentedDelegate)
					Delegator.Add(_AfterDeparentedDelegate, value);
			}

			remove
			{
				_AfterDeparentedDelegate = (Delegates.PopupAfterDeparentedDelegate)
					Delegator.Remove(_AfterDeparentedDelegate, value);
			}
		}

		/* ----------------- TriggerBeforeShow ----------------- */
		public void TriggerBeforeShow(Popup aPopup)
		{
			// Raised from PopupDealer.ShowPopup before any open popups are hidden to make room for
			// this one.
			if (_BeforeShowDelegate != null) _BeforeShowDelegate(aPopup);
		}

		public event Delegates.PopupBeforeShowDelegate BeforeShow
		{
			add
			{
				_BeforeShowDelegate = (Delegates.PopupBeforeShowDelegate)
					Delegator.Add(_BeforeShowDelegate, value);
			}

			remove
			{
				_BeforeShowDelegate = (Delegates.PopupBeforeShowDelegate)
					Delegator.Remove(_BeforeShowDelegate, value);
			}
		}

		/* ----------------- TriggerAfterShow ----------------- */
		public void TriggerAfterShow(Popup aPopup)
		{
			// Raised last in ShowPopup, once the popup is parented, drawn and listed in Popups.
			if (_AfterShowDelegate != null) _AfterShowDelegate(aPopup);
		}

		public event Delegates.PopupAfterShowDelegate AfterShow
		{
			add
			{
				_AfterShowDelegate = (Delegates.PopupAfterShowDelegate)
					Delegator.Add(_AfterShowDelegate, value);
			}

			remove
			{
				_AfterShowDelegate = (Delegates.PopupAfterShowDelegate)
					Delegator.Remove(_AfterShowDelegate, value);
			}
		}

		/* ----------------- TriggerBeforeHide ----------------- */
		public void TriggerBeforeHide(Popup aPopup)
		{
			// Raised by HidePopup, HideChildPopups and HideAllPopups before each popup is taken
			// down. In HidePopup it fires before the popup's child popups are hidden.
			if (_BeforeHideDelegate != null) _BeforeHideDelegate(aPopup);
		}

		public event Delegates.PopupBeforeHideDelegate BeforeHide
		{
			add
			{
				_BeforeHideDelegate = (Delegates.PopupBeforeHideDelegate)
					Delegator.Add(_BeforeHideDelegate, value);
			}

			remove
			{
				_BeforeHideDelegate = (Delegates.PopupBeforeHideDelegate)
					Delegator.Remove(_BeforeHideDelegate, value);
			}
		}

		/* ----------------- TriggerAfterHide ----------------- */
		public void TriggerAfterHide(Popup aPopup)
		{
			// Raised after InternalHidePopup has finished, so the popup is no longer in Popups
			// when handlers run.
			if (_AfterHideDelegate != null) _AfterHideDelegate(aPopup);
		}

		public event Delegates.PopupAfterHideDelegate AfterHide
		{
			add
			{
				_AfterHideDelegate = (Delegates.PopupAfterHideDelegate)
					Delegator.Add(_AfterHideDelegate, value);
			}

			remove
			{
				_AfterHideDelegate = (Delegates.PopupAfterHideDelegate)
					Delegator.Remove(_AfterHideDelegate, value);
			}
		}

		/* ----------------- TriggerAllowHide ----------------- */
		public void TriggerAllowHide(Popup aPopup, ref bool aAllowHide)
		{
			// The caller starts aAllowHide as true, and a handler may set it false to keep the
			// popup open. PopupDealer passes one variable through the overlay's cycle and then the
			// popup's, so a value set by the first is seen by the second and returned to the
			// caller.
			if (_AllowHideDelegate != null) _AllowHideDelegate(aPopup, ref aAllowHide);
		}

		public event Delegates.PopupAllowHideDelegate AllowHide
		{
			add
			{
				_AllowHideDelegate = (Delegates.PopupAllowHideDelegate)
					Delegator.Add(_AllowHideDelegate, value);
			}

			remove
			{
				_AllowHideDelegate = (Delegates.PopupAllowHideDelegate)
					Delegator.Remove(_AllowHideDelegate, value);
			}
		}

		/* ----------------- TriggerBeforeShowBlast ----------------- */
		public void TriggerBeforeShowBlast(Popup aPopup)
		{
			// Raised after parenting and shadow setup, just before the overlay's
			// PaintDeck.PopupBlaster shows the popup.
			if (_BeforeShowBlastDelegate != null) _BeforeShowBlastDelegate(aPopup);
		}

		public event Delegates.PopupBeforeShowBlastDelegate BeforeShowBlast
		{
			add
			{
				_BeforeShowBlastDelegate = (Delegates.PopupBeforeShowBlastDelegate)
					Delegator.Add(_BeforeShowBlastDelegate, value);
			}

			remove
			{
				_BeforeShowBlastDelegate = (Delegates.PopupBeforeShowBlastDelegate)
					Delegator.Remove(_BeforeShowBlastDelegate, value);
			}
		}

		/* ----------------- TriggerAfterShowBlast ----------------- */
		public void TriggerAfterShowBlast(Popup aPopup)
		{
			// Raised right after the blaster's Show, before the popup is added to Popups.
			if (_AfterShowBlastDelegate != null) _AfterShowBlastDelegate(aPopup);
		}

		public event Delegates.PopupAfterShowBlastDelegate AfterShowBlast
		{
			add
			{
				_AfterShowBlastDelegate = (Delegates.PopupAfterShowBlastDelegate)
					Delegator.Add(_AfterShowBlastDelegate, value);
			}

			remove
			{
				_AfterShowBlastDelegate = (Delegates.PopupAfterShowBlastDelegate)
					Delegator.Remove(_AfterShowBlastDelegate, value);
			}
		}

		/* ----------------- TriggerBeforeHideBlast ----------------- */
		public void TriggerBeforeHideBlast(Popup aPopup)
		{
			// Raised first in InternalHidePopup, while the popup is still parented and its shadow
			// still attached.
			if (_BeforeHideBlastDelegate != null) _BeforeHideBlastDelegate(aPopup);
		}

		public event Delegates.PopupBeforeHideBlastDelegate BeforeHideBlast
		{
			add
			{
				_BeforeHideBlastDelegate = (Delegates.PopupBeforeHideBlastDelegate)
					Delegator.Add(_BeforeHideBlastDelegate, value);
			}

			remove
			{
				_BeforeHideBlastDelegate = (Delegates.PopupBeforeHideBlastDelegate)
					Delegator.Remove(_BeforeHideBlastDelegate, value);
			}
		}

		/* ----------------- TriggerAfterHideBlast ----------------- */
		public void TriggerAfterHideBlast(Popup aPopup)
		{
			// Raised after the blaster's Hide and before the shadow is detached.
			if (_AfterHideBlastDelegate != null) _AfterHideBlastDelegate(aPopup);
		}

		public event Delegates.PopupAfterHideBlastDelegate AfterHideBlast
		{
			add
			{
				_AfterHideBlastDelegate = (Delegates.PopupAfterHideBlastDelegate)
					Delegator.Add(_AfterHideBlastDelegate, value);
			}

			remove
			{
				_AfterHideBlastDelegate = (Delegates.PopupAfterHideBlastDelegate)
					Delegator.Remove(_AfterHideBlastDelegate, value);
			}
		}

		/* ----------------- TriggerBeforeShadowParented ----------------- */
		public void TriggerBeforeShadowParented(Popup aPopup)
		{
			// Handlers receive aPopup.Shadow, not the popup. InternalShowPopup raises this before
			// it assigns a new PopupShadow to that property.
			if (_BeforeShadowParentedDelegate != null) _BeforeShadowParentedDelegate(aPopup.Shadow);
		}

		public event Delegates.PopupBeforeShadowParentedDelegate BeforeShadowParented
		{
			add
			{
				_BeforeShadowParentedDelegate = (Delegates.PopupBeforeShadowParentedDelegate)
					Delegator.Add(_BeforeShadowParentedDelegate, value);
			}

			remove
			{
				_BeforeShadowParentedDelegate = (Delegates.PopupBeforeShadowParentedDelegate)
					Delegator.Remove(_BeforeShadowParentedDelegate, value);
			}
		}

		/* ----------------- TriggerBeforeShadowDeparented ----------------- */
		public void TriggerBeforeShadowDeparented(Popup aPopup)
		{
			// Also passes aPopup.Shadow. InternalHidePopup raises it only when Shadow is non-null,
			// before it nulls the shadow's Parent and the popup's Shadow.
			if (_BeforeShadowDeparentedDelegate != null) _BeforeShadowDeparentedDelegate(aPopup.Shadow);
		}

		public event Delegates.PopupBeforeShadowDeparentedDelegate BeforeShadowDeparented
		{
			add
			{
				_BeforeShadowDeparentedDelegate = (Delegates.PopupBeforeShadowDeparentedDelegate)
					Delegator.Add(_BeforeShadowDeparentedDelegate, value);
			}

			remove
			{
				_BeforeShadowDeparentedDelegate = (Delegates.PopupBeforeShadowDeparentedDelegate)
					Delegator.Remove(_BeforeShadowDeparentedDelegate, value);
			}
		}
	}
}
