/*
 * A menu item built only through the parameterless MenuItem constructor.
 */
using System.Windows.Forms;

namespace quavono
{
	public class MenuItemSeparator: MenuItem
	{
		public MenuItemSeparator()
		{
		}
	}
}
