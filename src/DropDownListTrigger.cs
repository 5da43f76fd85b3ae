/*
 * A trigger that opens a drop-down list's popup below the list on a left mouse press and closes it
 * on a later left mouse release. _Showing marks the press that opened the popup so that its
 * matching release does not close it at once; the release after the next press closes it.
 */
using System.Drawing;

namespace quavono
{	
	public class DropDownListTrigger : Trigger
	{
		private DropDownList _DropDownList;
		private bool _Showing;
		
		public DropDownListTrigger(DropDownList aDropDownList, Popup aPopup, Control aTriggerControl) : base(aTriggerControl, aPopup, PopupAlignment.BottomLeft)
		{
			_DropDownList = aDropDownList;
		}
		
		public DropDownListTrigger(DropDownList aDropDownList, Popup aPopup, Control aTriggerControl, Control aPositionControl) : base(aTriggerControl, aPopup, aPositionControl, PopupAlignment.BottomLeft)
		{
			_DropDownList = aDropDownList;
		}
		
		protected override void AfterOn()
		{
			// These handlers are attached only while the trigger is on; AfterOff detaches them.
			Clicker.Cycle.LeftMouseDown += new LeftMouseDownDelegate(LeftMouseDownHandler);
			Clicker.Cycle.LeftMouseUp += new LeftMouseUpDelegate(LeftMouseUpHandler);
		}

		protected override void AfterOff()
		{
			Clicker.Cycle.LeftMouseDown -= new LeftMouseDownDelegate(LeftMouseDownHandler);
			Clicker.Cycle.LeftMouseUp -= new LeftMouseUpDelegate(LeftMouseUpHandler);
		}
		
		protected void LeftMouseDownHandler(Control aControl)
		{
			if (! IsDisplayed)
			{
				_Showing = true;
				Show();
			}
		}

		protected void LeftMouseUpHandler(Control aControl)
		{
			if (_Showing)
			{
				_Showing = false;
				return;
			}
		
			if (IsDisplayed)
			{
				Hide();
			}
		}
		
		protected override void AfterAlignPopup()
		{
			Point lPoint = _DropDownList.CalculatedBounds.FormScrolled.BottomLeft;
			// Places the popup at the list's scrolled form bottom-left, one pixel up so the edges
			// overlap; this replaces the position AlignPopup and Constrain set.
			lPoint.Offset(0, -1);
			Popup.Bounds.Location = lPoint;
		}
	}
}
