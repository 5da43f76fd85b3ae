/*
 * A control that lays out one MenuButton per menu in a horizontal row. The constructor takes its
 * height and margins from a new default MenuStyle, then builds and positions buttons for the menus
 * already present. Add, Insert and Remove keep the button list and the layout in step after that.
 */
namespace quavono
{
	public class Menubar : Control, IChildren
	{
		private MenuCollection _Menus;
		private Children			_Children;
		private MenuButtonCollection _MenuButtons;
		private AnchorLink _AnchorLink;
		private MenuStyle _Style;

		public Menubar(MenuCollection aMenus)
		{
			AutoRefresh = false;
			ColorRefresher.Enabled = true;
			_Children = new Children(this);
			_Menus = aMenus;

			this.Colorizer.Colors = new XPThemeMenubarColors();

			_AnchorLink = new AnchorLink(this);
			_AnchorLink.WidthStretcher.Width = true;
			_MenuButtons = new MenuButtonCollection();

			// A type must be registered with MenuStyleRegistry before any Menubar is built.
			_Style = MenuStyleRegistry.Default;
			this.Bounds.Height = _Style.MenubarHeight;

			CreateMenuButtons();
			PositionMenuButtons();
		}

		void CreateMenuButtons()
		{
			foreach (Menu menu in _Menus)
			{
				MenuButton menuButton = new MenuButton(menu);
				menuButton.Parent = this;
				_MenuButtons.Add(menuButton);
			}
		}

		public override void Copy(Control aSource)
		{
			base.Copy (aSource);
			Menubar source = (Menubar) aSource;
			_AnchorLink.Copy(source._AnchorLink);
		}

		public MenuButton Add(Menu aMenu)
		{
			MenuButton newMenuButton = new MenuButton(aMenu);
			newMenuButton.Parent = this;
			_MenuButtons.Add(newMenuButton);
			PositionMenuButtons();
			return newMenuButton;
		}

		public MenuButton Insert(int aIndex, Menu aMenu)
		{
			MenuButton newMenuButton = new MenuButton(aMenu);
			newMenuButton.Parent = this;
			_MenuButtons.Insert(aIndex, newMenuButton);
			PositionMenuButtons();
			return newMenuButton;
		}

		public MenuButton Remove(Menu aMenu)
		{
			// Finds the button for the menu through the collection's indexer, detaches it, and
			// lays out the remaining buttons again.
			MenuButton menuButton = _MenuButtons[aMenu];
			menuButton.Parent = null;
			_MenuButtons.Remove(menuButton);
			PositionMenuButtons();
			return menuButton;
		}

		/// <summary>
		/// Places visible buttons left to right, each starting at the previous button's Right. With
		/// the Flatland style the first button sits at left 2 and top 2; if its Right is 42, the
		/// next one starts at 42. Hidden buttons are skipped and keep their old bounds.
		/// </summary>
		public void PositionMenuButtons()
		{
			int left = _Style.FirstMenuButtonLeftMargin;
			foreach (MenuButton menuButton in _MenuButtons)
			{
				if (menuButton.Visible)
				{
					menuButton.Bounds.Top = _Style.MenuButtonTopMargin;
					menuButton.Bounds.Left = left;
					left = menuButton.Bounds.Right;
				}
			}
		}


		public MenubarColors Colors
		{
			get { return (MenubarColors) this.Colorizer.Colors; }
			set { this.Colorizer.Colors = value; }
		}

		public MenuButtonCollection MenuButtons
		{
			get { return _MenuButtons; }
		}

		#region IChildren Members

		Children IChildren.Children
		{
			get { return _Children; }
		}

		#endregion
	}
}
