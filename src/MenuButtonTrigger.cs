/*
 * Ties a menu button to its drop-down popup as a toggle trigger. Before the popup shows, it tells
 * the menu it is about to be displayed, copies the popup width to the button and raises the button
 * above its siblings; once the popup is aligned, it pins the popup under the button.
 */
namespace quavono
{
	public class MenuButtonTrigger
		: LeftMouseDownToggleTrigger
		, IMenuDisplayed
	{
		private MenuButton _MenuButton;
		
		public MenuButtonTrigger( MenuButton aMenuButton, Popup aPopup )
			: base( aMenuButton, aPopup, PopupAlignment.BottomLeft )
		{
			_MenuButton = aMenuButton;
		}
		public MenuButtonTrigger( MenuButton aMenuButton, Popup aPopup, PopupAlignment aPopupAlignment )
			: base( aMenuButton, aPopup, aPopupAlignment )
		{
			_MenuButton = aMenuButton;
		}
		public MenuButtonTrigger( MenuButton aMenuButton, Popup aPopup, Control aPositionControl, PopupAlignment aPopupAlignment )
			: base( aMenuButton, aPopup, aPositionControl, aPopupAlignment )
		{
			_MenuButton = aMenuButton;
		}
		
		protected override void BeforeShow()
		{
			_MenuButton.Menu.TriggerBeforeDisplayed();
			_MenuButton.PopupWidth = Popup.Bounds.Width;
			_MenuButton.BringToFront();
		}
		protected override void BeforeHide()
		{
		}
		
		protected override void AfterAlignPopup()
		{
			// The location always comes from the button's bottom-left corner, whatever
			// PopupAlignment was passed to the constructor.
			Popup.Bounds.Location = Control.Bounds.BottomLeft;
		}

		public MenuButton MenuButton
		{
			// Every constructor passes the same button to the base class and to _MenuButton, so
			// this cast returns that button.
			get{ return (MenuButton) Control; }
		}

		//
		// IMenuDisplayed implementation
		//
		bool IMenuDisplayed.Displayed
		{
			get{ return Popup.IsDisplayed; }
		}
	}
}
