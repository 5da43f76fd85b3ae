/*
 * Shows a popup on a left mouse-down and hides it on a later click, while a double-click toggles a
 * lock that keeps it open. While locked, mouse-downs and clicks are ignored. Inside a
 * LockableTriggerRing only one trigger can be locked at a time. Locking goes through the ring, and
 * a mouse-down on another hidden trigger unlocks the ring, which hides the locked popup.
 */
using Delegates = quavono;

namespace quavono
{
	public class LockableTrigger : Trigger
	{
		/// <summary>
		/// Marks that the current press opened the popup, so the click that completes that same
		/// press leaves it open and only clears this flag.
		/// </summary>
		private bool _ShownInMouseDown;
		private bool _Locked;
		private LockableTriggerRing _Ring;

		/* Constructors */
		public LockableTrigger(Control aControl, Popup aPopup) : base(aControl, aPopup) { }

		/* Private Methods */
		protected override void AfterOn()
		{
			Clicker.Cycle.LeftMouseDown += new Delegates.LeftMouseDownDelegate(LeftMouseDownHandler);
			Clicker.Cycle.Click += new Delegates.ClickDelegate(ClickHandler);
			Clicker.Cycle.DoubleClick += new Delegates.DoubleClickDelegate(DoubleClickHandler);
		}

		protected override void AfterOff()
		{
			Clicker.Cycle.LeftMouseDown -= new Delegates.LeftMouseDownDelegate(LeftMouseDownHandler);
			Clicker.Cycle.Click -= new Delegates.ClickDelegate(ClickHandler);
			Clicker.Cycle.DoubleClick -= new Delegates.DoubleClickDelegate(DoubleClickHandler);
		}

		private void LeftMouseDownHandler(Control aControl)
		{
			if (!_Locked)
			{
				if (IsHidden)
				{
					if (_Ring != null && _Ring.Locked) _Ring.Unlock();

					_ShownInMouseDown = true;

					Show();
				}
			}
		}

		private void ClickHandler(Control aControl)
		{
			if (!_Locked && Clicker.IsFirstClick)
			{
				if (IsDisplayed && !_ShownInMouseDown) Hide();
				else _ShownInMouseDown = false;
			}
		}

		private void DoubleClickHandler(Control aControl)
		{
			// Without a ring, unlocking hides the popup directly. With a ring, Unlock does the
			// hiding.
			_Locked = !_Locked;

			if (_Ring != null)
			{
				if (_Locked)
				{
					_Ring.Lock(this);
				}
				else
				{
					_Ring.Unlock();
				}
			}
			else if (!_Locked)
			{
				Hide();
			}
		}

		public bool Locked
		{
			get	{ return _Locked; }
			
			set	{ _Locked = value; }
		}

		public LockableTriggerRing Ring
		{
			get { return _Ring; }
			set { _Ring = value; }
		}
	}
}
