/*
 * A popup attached to a top-level menu button, using menu popup colors and the default menu style.
 * When its first child is a PopupMenu, that child is exposed as PopupMenu.
 */
namespace quavono
{
	public class MenuPopup : Popup
	{
		private MenuButton _MenuButton;
		private MenuStyle _Style;

		public MenuPopup(MenuButton aMenuButton)
		{
			_MenuButton = aMenuButton;

			Colorizer.Colors = new XPThemeMenuPopupColors();

			_Style = MenuStyleRegistry.Default;
		}

		public int MenuButtonWidth
		{
			get
			{
				// With no button, the width is reported as 0.
				if (_MenuButton != null)
					return _MenuButton.Bounds.Width;
				return 0;
			}
		}

		public MenuPopupColors Colors
		{
			get
			{
				return (MenuPopupColors)Colorizer.Colors;
			}
			set
			{
				Colorizer.Colors = value;
			}
		}

		public MenuButton MenuButton
		{
			get
			{
				return _MenuButton;
			}
		}

		public MenuStyle Style
		{
			get
			{
				return _Style;
			}
		}

		public PopupMenu PopupMenu
		{
			get
			{
				if (Children.Controls.Count > 0 && Children.Controls[0] is PopupMenu)
					return (PopupMenu)Children.Controls[0];
				return null;
			}
		}
	}
}
