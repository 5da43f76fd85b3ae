/*
 * Opens an item's side-car popup when the left mouse button goes down on the item's button,
 * placing it to the right of the button and level with its top. Before it shows, the item raises
 * its side-car notice. The mouse subscription exists only between AfterOn and AfterOff.
 */
namespace quavono
{
	public class MenuItemButtonTrigger : Trigger
	{
		private MenuItemButton _MenuItemButton;

		public MenuItemButtonTrigger(MenuItemButton aMenuItemButton, Popup aPopup) :
			base(aMenuItemButton, aPopup)
		{
			_MenuItemButton = aMenuItemButton;
		}

		protected virtual void LeftMouseDownHandler(Control aControl)
		{
			Show();
		}

		protected override void AfterAlignPopup()
		{
			// The popup starts one pixel past the button's visible right edge: a clipped right of
			// 150 puts the popup's left at 151.
			Popup.Bounds.Left = Control.CalculatedBounds.FormScrolledClipped.Right + 1;
			Popup.Bounds.Top  = Control.CalculatedBounds.FormScrolledClipped.Top;
		}

		protected override void BeforeShow()
		{
			_MenuItemButton.MenuItem.TriggerBeforeSideCarDisplayed();
		}

		protected override void AfterOn()
		{
			// Matched by the removal in AfterOff, so the handler is attached only while the
			// trigger is on.
			Clicker.Cycle.LeftMouseDown += new LeftMouseDownDelegate(LeftMouseDownHandler);
		}

		protected override void AfterOff()
		{
			Clicker.Cycle.LeftMouseDown -= new LeftMouseDownDelegate(LeftMouseDownHandler);
		}

		#region product properties

		public MenuItemButton MenuItemButton
		{
			get { return _MenuItemButton; }
		}

		public MenuItem MenuItem
		{
			get { return _MenuItemButton.MenuItem; }
		}

		#endregion
	}
}
