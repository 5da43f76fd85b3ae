/*
 * A popup that holds a popup menu, with popup-menu popup colors, the default menu style and color
 * refreshing on. When its first child is a PopupMenu, that child is exposed as PopupMenu.
 */
namespace quavono
{
	public class PopupMenuPopup : Popup
	{
		private MenuStyle _Style;

		public PopupMenuPopup()
		{
			Colorizer.Colors = new XPThemePopupMenuPopupColors();

			_Style = MenuStyleRegistry.Default;
			
			ColorRefresher.Enabled = true;
		}

		public PopupMenuPopupColors Colors
		{
			get
			{
				return (PopupMenuPopupColors)Colorizer.Colors;
			}
			set
			{
				Colorizer.Colors = value;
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
