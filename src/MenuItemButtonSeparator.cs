/*
 * A menu item button with separator height that ignores clicks and bounds refreshes.
 */
namespace quavono
{
	public class MenuItemButtonSeparator : MenuItemButton
	{
		public MenuItemButtonSeparator(MenuItem aMenuItem) : base(aMenuItem)
		{
			BoundsRefresher.Enabled = false;
			Clicker.Enabled = false;
			Bounds.Height = Style.MenuItemSeparatorHeight;
		}
	}
}
