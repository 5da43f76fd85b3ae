/*
 * Binds a control to a popup. While on, it enables the control's clicker, and when off it restores
 * the clicker's previous enabled state. It follows the popup overlay of the control's current form
 * and places the popup before asking that overlay to show it. Placement runs AlignPopup, then
 * Constrain, then the AfterAlignPopup hook, in both Show and Move. Subclasses add behaviour
 * through empty virtual hooks for on and off, before show and hide, and control add and remove.
 * Every constructor hooks the popup's show and hide events, initializes, then turns the trigger
 * on.
 */
using System;
using System.Drawing;

namespace quavono
{
	/// <summary>
	/// Shows, hides and positions a <see cref="Popup"/> on behalf of a <see cref="Control"/>.</summary>
	/// <remarks>
	/// <para>Notice the use of the <see cref="IsDisplayed"/> and <see cref="IsHidden"/> instead
	/// of Control.Visible. A <see cref="Popup"/> is displayed while it has a parent.</para></remarks>
	public class Trigger
	{
		private Control _Control;
		private Clicker _Clicker;
		/// <summary>
		/// The clicker state found before the trigger enabled it; Off restores it.
		/// </summary>
		private bool _OriginalClickerEnabled;
		private Popup _Popup;
		private PopupOverlay _PopupOverlay;
		private PopupAlignment _Alignment;
		private bool _UseAlignment;
		private Control _PositionControl;
		private bool _Active;
		/// <summary>
		/// Extra controls registered through AddControl; subclasses read them through Controls.
		/// </summary>
		private ControlCollection _Controls;
		
		public Trigger(Control aControl, Popup aPopup)
		{
			_Control = aControl;
			_Popup = aPopup;

			_Popup.Cycle.BeforeShow += new PopupBeforeShowDelegate(this.PopupBeforeShowHandler);
			_Popup.Cycle.BeforeHide += new PopupBeforeHideDelegate(this.PopupBeforeHideHandler);
			_Popup.Trigger = this;
			
			Initialize();
			On();
		}

		public Trigger(Control aControl, Popup aPopup, PopupAlignment aPopupAlignment)
		{
			_Control = aControl;
			_Popup = aPopup;

			_Popup.Cycle.BeforeShow += new PopupBeforeShowDelegate(this.PopupBeforeShowHandler);
			_Popup.Cycle.BeforeHide += new PopupBeforeHideDelegate(this.PopupBeforeHideHandler);
			
			Initialize();

			_Alignment = aPopupAlignment;
			// With alignment on, AlignPopup positions the popup from the control's bounds; with it
			// off, the popup keeps its current location.
			_UseAlignment = true;
			
			On();
		}
		
		public Trigger(Control aControl, Popup aPopup, Control aPositionControl, PopupAlignment aPopupAlignment)
		{
			_Control = aControl;
			_Popup = aPopup;

			_Popup.Cycle.BeforeShow += new PopupBeforeShowDelegate(this.PopupBeforeShowHandler);
			_Popup.Cycle.BeforeHide += new PopupBeforeHideDelegate(this.PopupBeforeHideHandler);
			
			Initialize();

			_Alignment = aPopupAlignment;
			_UseAlignment = true;
			// When given, this control's bounds replace the trigger control's as the reference for
			// alignment.
			_PositionControl = aPositionControl;

			On();
		}
		
		private void PopupBeforeShowHandler(Popup aPopup)
		{
			BeforeShow();
		}
		
		private void PopupBeforeHideHandler(Popup aPopup)
		{
			BeforeHide();
		}

		/// <summary>
		/// Keeps _PopupOverlay following the control's form; it is null while the control has no
		/// form.
		/// </summary>
		private void ControlAfterFormChangedHandler(Control aControl, Form aNewForm, Form aOldForm)
		{
			_PopupOverlay = null;
			if (aNewForm != null)
			{
				_PopupOverlay = aNewForm.PopupOverlay;
			}
		}

		private void Initialize()
		{
			// The control must implement IClicker, or the cast throws.
			_Clicker = ((IClicker) _Control).Clicker;
			_OriginalClickerEnabled = _Clicker.Enabled;
			_Controls = new ControlCollection();
			
			if (_Control.Form != null)
			{
				_PopupOverlay = _Control.Form.ControlSystem.PopupOverlay;
			}
			
			_Control.AfterFormChanged += new ControlAfterFormChangedDelegate(ControlAfterFormChangedHandler);
		}
		
		/// <summary>
		/// Pulls the popup inside the overlay. A negative top or left becomes 0. A popup past the
		/// bottom or right edge is moved to end at that edge unless it is larger than the overlay.
		/// With overlay height 600, top 550 and height 100, the new top is 500.
		/// </summary>
		protected void Constrain()
		{
			if (_Popup.Bounds.Top < 0)
			{
				_Popup.Bounds.Top = 0;
			}
			
			if (_Popup.Bounds.Left < 0)
			{
				_Popup.Bounds.Left = 0;
			}

			// Captured after the clamping above, so both overflow checks see the clamped position.
			Rectangle lPopupRectangle = _Popup.Bounds.AsRectangle;
			
			if (lPopupRectangle.Bottom > _PopupOverlay.Bounds.Height)
			{
				int lPopupOverlayHeightNewTop = _PopupOverlay.Bounds.Height - lPopupRectangle.Height;

				if (lPopupOverlayHeightNewTop >= 0)
				{
					_Popup.Bounds.Location = new Point(lPopupRectangle.Left, lPopupOverlayHeightNewTop);
				}
			}

			if (lPopupRectangle.Right > _PopupOverlay.Bounds.Width)
			{
				int lPopupOverlayWidthNewLeft = _PopupOverlay.Bounds.Width - lPopupRectangle.Width;

				if (lPopupOverlayWidthNewLeft >= 0)
				{
					_Popup.Bounds.Location = new Point(lPopupOverlayWidthNewLeft, _Popup.Bounds.Top);
				}
			}
		}
		
		protected virtual void AfterAlignPopup()
		{}

		protected virtual void AfterOn()
		{}
		
		protected virtual void AfterOff()
		{}

		/// <summary>
		/// Without alignment the current location is written back unchanged. Corner cases use the
		/// scrolled, clipped form rectangle. For a rectangle at 10,20 sized 100 by 30 and a popup
		/// 80 wide, BottomRight gives left 30 and top 50.
		/// </summary>
		private void AlignPopup()
		{
			int lLeft = _Popup.Bounds.Left;
			int lTop = _Popup.Bounds.Top;
			
			if (_UseAlignment)
			{
				Rectangle lRectangle = _Control.CalculatedBounds.FormScrolledClipped.AsRectangle;
				
				if (_PositionControl != null)
				{
					lRectangle = _PositionControl.CalculatedBounds.FormScrolledClipped.AsRectangle;
				}
				
				switch (_Alignment)
				{
					case PopupAlignment.TopLeft:
						lLeft = lRectangle.Left;
						lTop = lRectangle.Top;
						break;

					case PopupAlignment.TopRight:
						lLeft = lRectangle.Right;
						lTop = lRectangle.Top;
						break;

					case PopupAlignment.BottomLeft:
						lLeft = lRectangle.Left;
						lTop = lRectangle.Bottom;
						break;

					case PopupAlignment.BottomRight:
						lLeft = lRectangle.Right - _Popup.Bounds.Width;
						lTop = lRectangle.Bottom;
						break;

					// The mouse cases use the form-relative press or release point of the trigger
					// control, even when a position control is set.
					case PopupAlignment.MouseDownPoint:
						lLeft = _Control.Mouse.FormMouseDownPoint.X;
						lTop = _Control.Mouse.FormMouseDownPoint.Y;
						break;

					case PopupAlignment.MouseUpPoint:
						lLeft = _Control.Mouse.FormMouseUpPoint.X;
						lTop = _Control.Mouse.FormMouseUpPoint.Y;
						break;
				}
			}
			
			_Popup.Bounds.Left = lLeft;
			_Popup.Bounds.Top = lTop;
		}
		
		protected virtual void AfterAddControl(Control aControl)
		{}

		protected virtual void AfterRemoveControl(Control aControl)
		{}
		
		protected virtual void BeforeShow()
		{}
		
		protected virtual void BeforeHide()
		{}

		public void AddControl(Control aControl)
		{
			// The control is always stored; the hook runs only while the trigger is active.
			_Controls.Add(aControl);
			
			if (Active)
			{
				AfterAddControl(aControl);
			}
		}
		
		public void RemoveControl(Control aControl)
		{
			_Controls.Remove(aControl);
			
			if (Active)
			{
				AfterRemoveControl(aControl);
			}
		}
		
		public void Show()
		{
			if (_Popup == null)
			{
				throw new Exception(GetType().FullName + ".Show(): Popup is null.");
			}

			// The popup is claimed for this trigger even when it is already displayed, but it is
			// only placed and shown when it is not.
			_Popup.Trigger = this;
			
			if (! _Popup.IsDisplayed)
			{
				AlignPopup();
				Constrain();
				AfterAlignPopup();

				_PopupOverlay.ShowPopup(_Popup);
			}
		}
		
		public void Hide()
		{
			if (_Popup == null)
			{
				throw new Exception(GetType().FullName + ".Hide(): Popup is null.");
			}

			if (_Popup.IsDisplayed)
			{
				_PopupOverlay.HidePopup(_Popup);
			}
			
			// The popup's trigger link is cleared even when the popup was not displayed.
			_Popup.Trigger = null;
		}

		public void Move()
		{
			if (_Popup == null)
			{
				throw new Exception(GetType().FullName + ".Move(): Popup is null.");
			}
			
			AlignPopup();
			Constrain();
			AfterAlignPopup();
		}
		
		public void On()
		{
			// The flag and the clicker are set before AfterOn runs; Off calls AfterOff before
			// restoring the clicker.
			_Active = true;

			_Clicker.Enabled = true;
			AfterOn();
		}
		
		public void Off()
		{
			_Active = false;
			
			AfterOff();
			_Clicker.Enabled = _OriginalClickerEnabled;
		}

		public bool Active
		{
			get
			{
				return _Active;
			}
		}
		
		public PopupAlignment Alignment
		{
			get
			{
				return _Alignment;
			}

			set
			{
				// Setting an alignment switches alignment on and at once moves a popup that is
				// already displayed.
				_Alignment = value;
				_UseAlignment = true;
				
				if (IsDisplayed)
				{
					Move();
				}
			}
		}

		protected Clicker Clicker
		{
			get
			{
				return _Clicker;
			}
		}

		protected ControlCollection Controls
		{
			get
			{
				return _Controls;
			}
		}

		public Popup Popup
		{
			get
			{
				return _Popup;
			}
		}
		
		public PopupOverlay PopupOverlay
		{
			get
			{
				return _PopupOverlay;
			}
		}
		
		public Control Control
		{
			get
			{
				return _Control;
			}

			set
			{
				_Control = value;
			}
		}
		
		public bool IsDisplayed
		{
			get
			{
				// False when there is no popup.
				return (_Popup != null && _Popup.IsDisplayed);
			}
		}

		public bool IsHidden
		{
			get
			{
				return ! IsDisplayed;
			}
		}
	}
}
