/*
 * Opens a tool drop-down's popup on a left mouse press and closes it on a later release, and gives
 * the popup drop-down colors. ToolDropDownTrigger subscribes to the clicker's mouse-down and
 * mouse-up in AfterOn, unsubscribes in AfterOff, and moves the aligned popup to the drop-down's
 * bottom-left corner. ToolDropDownPopup keeps the drop-down control and reports its width.
 */
using System.Windows.Forms;

namespace quavono {
	//======================================================================================
	public class ToolDropDownTrigger : Trigger {
		private ToolDropDown _ToolDropDown;
		/// <summary>
		/// Set by the press that opened the popup so the matching release leaves it open. The next
		/// press does nothing, and its release closes the popup.
		/// </summary>
		private bool _Showing;

		//--------------------------------------------------------------------------------
		public ToolDropDownTrigger(ToolDropDown aToolDropDown, Popup aPopup, Control aTriggerControl,
			Control aPositionControl) : base(aTriggerControl, aPopup, aPositionControl, PopupAlignment.BottomLeft) {
				_ToolDropDown = aToolDropDown;
		}

		//--------------------------------------------------------------------------------
		protected override void AfterOn() {
			Clicker.Cycle.LeftMouseDown += new LeftMouseDownDelegate(LeftMouseDownHandler);
			Clicker.Cycle.LeftMouseUp += new LeftMouseUpDelegate(LeftMouseUpHandler);
		}

		//--------------------------------------------------------------------------------
		protected override void AfterOff() {
			Clicker.Cycle.LeftMouseDown -= new LeftMouseDownDelegate(LeftMouseDownHandler);
			Clicker.Cycle.LeftMouseUp -= new LeftMouseUpDelegate(LeftMouseUpHandler);
		}

		//--------------------------------------------------------------------------------
		protected void LeftMouseDownHandler(Control aControl) {
			// A press while the popup is already open is ignored here; the release that follows
			// does the closing.
			if (IsDisplayed==false) {
				_Showing = true;
				Show();
			}
		}

		//--------------------------------------------------------------------------------
		protected void LeftMouseUpHandler(Control aControl) {
			if (_Showing) {
				_Showing=false;
			} else {
				if(IsDisplayed) {
					Hide();
				}
			}
		}

		//--------------------------------------------------------------------------------
		protected override void AfterAlignPopup() {
			// Replaces the aligned position with the drop-down's bottom-left corner in
			// form-scrolled coordinates.
			Popup.Bounds.Location = _ToolDropDown.CalculatedBounds.FormScrolled.BottomLeft;
		}
	}

	//======================================================================================
	public class ToolDropDownPopup : Popup {
		private Control _DropDown;

		//--------------------------------------------------------------------------------
		public ToolDropDownPopup(Control aDropDown) {
			_DropDown = aDropDown;
			Colorizer.Colors = new XPThemeDropDownPopupColors();
		}

		//--------------------------------------------------------------------------------
		public int ControlWidth {
			get {
				// Zero when no drop-down control was given.
				if (_DropDown != null) {
					return _DropDown.Bounds.Width;
				}
				return 0;
			}
		}

		//--------------------------------------------------------------------------------
		public DropDownPopupColors Colors {
			get {return (DropDownPopupColors)Colorizer.Colors;}
			set {Colorizer.Colors = value;}
		}

		//--------------------------------------------------------------------------------
		public Control DropDown {
			get {return _DropDown;}
		}
	}
}
