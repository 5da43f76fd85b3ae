using System.Windows.Forms;

namespace quavono
{
	/// <summary>
	/// Summary description for TextBoxDropDownTrigger
	/// </summary>
	public class TextBoxDropDownTrigger : quavono.Trigger
	{
		#region Variables
		/// <summary>
		/// The owner supplies the bounds the popup is aligned to.
		/// </summary>
		private TextBoxDropDown _TextBoxDropDown;
		/// <summary>
		/// Set by the mouse-down that opened the popup, so the matching mouse-up does not close it
		/// at once.
		/// </summary>
		private bool _Showing;
		#endregion
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="TextBoxDropDownTrigger"/> class.
		/// </summary>
		/// <param name="aTextBoxDropDown">A TextBoxDropDown owner.</param>
		/// The control that is aligned with <see cref="TextBoxDropDown.Controller.Control"/>.
		/// <param name="aPopup">The Popup alignment is to be controlled in by this trigger.</param>
		/// <param name="aTriggerControl">The control that the mouse must hover over to trigger the popup to appear.</param>
		public TextBoxDropDownTrigger(quavono.TextBoxDropDown aTextBoxDropDown, quavono.Popup aPopup, quavono.Control aTriggerControl)
			: base(aTriggerControl, aPopup, quavono.PopupAlignment.BottomLeft)
		{
			_TextBoxDropDown = aTextBoxDropDown;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="TextBoxDropDownTrigger"/> class.
		/// </summary>
		/// <param name="aTextBoxDropDown">A TextBoxDropDown owner.</param>
		/// The control that is aligned with <see cref="TextBoxDropDown.Controller.Control"/>.
		/// <param name="aPopup">The Popup alignment is to be controlled in by this trigger.</param>
		/// <param name="aTriggerControl">The control that the mouse must hover over to trigger the Popup to appear.</param>
		/// <param name="aPositionControl">The control the Popup is aligned with.</param>
		public TextBoxDropDownTrigger(quavono.TextBoxDropDown aTextBoxDropDown, quavono.Popup aPopup, quavono.Control aTriggerControl, quavono.Control aPositionControl)
			: base(aTriggerControl, aPopup, aPositionControl, quavono.PopupAlignment.BottomLeft)
		{
			_TextBoxDropDown = aTextBoxDropDown;
		}
		#endregion
		#region Event handlers
		/// <summary>
		/// Mouse handlers are wired only while the trigger is on, and AfterOff removes the same
		/// pair.
		/// </summary>
		protected override void AfterOn()
		{
			Clicker.Cycle.LeftMouseDown += new quavono.LeftMouseDownDelegate(LeftMouseDownHandler);
			Clicker.Cycle.LeftMouseUp += new quavono.LeftMouseUpDelegate(LeftMouseUpHandler);
		}
		protected override void AfterOff()
		{
			Clicker.Cycle.LeftMouseDown -= new quavono.LeftMouseDownDelegate(LeftMouseDownHandler);
			Clicker.Cycle.LeftMouseUp -= new quavono.LeftMouseUpDelegate(LeftMouseUpHandler);
		}
		/// <summary>
		/// A press opens the popup; a later press-release pair on an open popup closes it on
		/// release.
		/// </summary>
		protected void LeftMouseDownHandler(quavono.Control aControl)
		{
			// Show the DropDownPopup in the normal way.
			if (!IsDisplayed)
			{
				_Showing = true;
				this.Show();
			}
		}
		protected void LeftMouseUpHandler(quavono.Control aControl)
		{
			// Consumes the release from the opening click; only the next full click hides the
			// popup.
			if (_Showing)
			{
				_Showing = false;
			}
			else if (IsDisplayed)
			{
				Hide();
			}
		}
		#endregion
		#region Overrides
		/// <summary>
		/// Replaces the base alignment with the owner's scrolled bottom-left corner.
		/// </summary>
		protected override void AfterAlignPopup()
		{
			System.Drawing.Point lPoint = _TextBoxDropDown.CalculatedBounds.FormScrolled.BottomLeft;
		
			// Move the popup one pixel up into the TextBoxDropDown's border to complete the border thickness. This
			// completes the border when the popup isn't displayed (including for
			// mouse-over) so it looks like there is a complete border.
			// This way just the shadow sticks out.
			lPoint.Offset(0,-1);

			Popup.Bounds.Location = lPoint;
		}
		#endregion
	}
}
