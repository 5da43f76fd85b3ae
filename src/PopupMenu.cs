/*
 * A vertical list of menu item buttons, one per item, where separator items get the separator
 * button type. Each add, insert or remove runs the layout again. The layout stacks visible buttons
 * top to bottom and sizes every button to the widest visible one. Disconnect detaches each button
 * from its menu item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class PopupMenu : Control, IChildren
	{
		private const int EmptyWidth = 75;
		private const int EmptyHeight = 22;

		private MenuItemButtonCollection _MenuItemButtons;
		private Children _Children;

		public PopupMenu(MenuItemCollection aMenuItems)
		{
			BoundsRefresher.Enabled = false;

			_Children = new Children(this);
			_MenuItemButtons = new MenuItemButtonCollection();

			CreateButtons(aMenuItems);
			CalculateSizeAndPosition();
		}

		private void CreateButtons(MenuItemCollection aMenuItems)
		{
			MenuItemButton menuItemButton;

			foreach (MenuItem menuItem in aMenuItems)
			{
				menuItemButton = CreateButton(menuItem);
				_MenuItemButtons.Add(menuItemButton);
			}
		}

		private MenuItemButton CreateButton(MenuItem aMenuItem)
		{
			MenuItemButton result;
			if (aMenuItem is MenuItemSeparator)
				result = new MenuItemButtonSeparator(aMenuItem);
			else
				result = new MenuItemButton(aMenuItem);
			result.Parent = this;
			return result;
		}

		/// <summary>
		/// Example: visible buttons of heights 22, 3 and 22 with calculated widths 100, 80 and 120
		/// get tops 0, 22 and 25. The menu becomes 47 high and 121 wide, normal buttons 120 wide
		/// and the separator 121.
		/// </summary>
		public void CalculateSizeAndPosition()
		{
			int calculatedSiblingWidth = 0;
			int top = 0;
			int height = 0;
			foreach (MenuItemButton menuItemButton in _MenuItemButtons)
			{
				if (menuItemButton.Visible)
				{
					menuItemButton.Bounds.Top = top;
					calculatedSiblingWidth = Math.Max(menuItemButton.CalculatedWidth, calculatedSiblingWidth);
					top = menuItemButton.Bounds.Bottom;
					height += menuItemButton.Bounds.Height;
				}
			}

			Bounds.Height = height;

			if (calculatedSiblingWidth == 0)
				Bounds.Width = 0;
			else
				Bounds.Width = calculatedSiblingWidth + 1;

			foreach (MenuItemButton menuItemButton in _MenuItemButtons)
			{
				// Hidden buttons get widths too, and separators span the extra pixel the menu
				// adds.
				if (menuItemButton is MenuItemButtonSeparator)
				{
					menuItemButton.Bounds.Width = calculatedSiblingWidth + 1;
				}
				else
				{
					menuItemButton.Bounds.Width = calculatedSiblingWidth;
				}
			}

			// An empty menu gets a fixed 75 by 22 size, but a menu whose buttons are all hidden
			// stays 0 by 0.
			if (_MenuItemButtons.Count == 0)
				Bounds.Size = new Size(EmptyWidth, EmptyHeight);
		}

		public MenuItemButton Add(MenuItem aMenuItem)
		{
			MenuItemButton newMenuItemButton = CreateButton(aMenuItem);
			_MenuItemButtons.Add(newMenuItemButton);
			CalculateSizeAndPosition();
			return newMenuItemButton;
		}

		public MenuItemButton Insert(int aIndex, MenuItem aMenuItem)
		{
			MenuItemButton newMenuItemButton = CreateButton(aMenuItem);
			_MenuItemButtons.Insert(aIndex, newMenuItemButton);
			CalculateSizeAndPosition();
			return newMenuItemButton;
		}

		public MenuItemButton Remove(MenuItem aMenuItem)
		{
			// The item must have a button here; otherwise the indexer returns null and the next
			// line throws.
			MenuItemButton menuItemButton = _MenuItemButtons[aMenuItem];
			menuItemButton.Parent = null;
			_MenuItemButtons.Remove(menuItemButton);
			CalculateSizeAndPosition();
			return menuItemButton;
		}

		public void Disconnect()
		{
			foreach (MenuItemButton menuItemButton in _MenuItemButtons)
			{
				menuItemButton.Disconnect();
			}
		}

		public MenuItemButtonCollection MenuItemButtons
		{
			get
			{
				return _MenuItemButtons;
			}
		}

		Children IChildren.Children
		{
			get
			{
				return _Children;
			}
		}
	}
}
