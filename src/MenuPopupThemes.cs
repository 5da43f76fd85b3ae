/*
 * Theme variants of the popup colours. The three fixed themes set their colours in the
 * constructor. Their Apply gives each item button of the popup's menu a new item colour set of the
 * same theme. XPThemeMenuPopupColors instead copies the TackleBox.Colors popup set, does so again
 * when the system colours change, and gives the buttons the item colours from TackleBox.Colors.
 */
using System.Drawing ;

namespace quavono {
	public class BlueXPThemeMenuPopupColors : MenuPopupColors {
		public BlueXPThemeMenuPopupColors() {
			Border = Color.FromArgb(138 , 134 , 122) ;
			Fill = Color.FromArgb(252 , 252 , 249) ;
			ImageStrip = Color.FromArgb(239 , 237 , 222) ;
			MenuButtonDisplayedFill = Color.FromArgb(239 , 237 , 222) ;
		}

		/// <summary>
		/// The cast throws if the control is not a MenuPopup. A popup with no PopupMenu is left
		/// unchanged, and each button gets its own new colours object.
		/// </summary>
		public override void Apply(Control aControl) {
			MenuPopup	vMenuPopup = (MenuPopup)aControl ;

			if (vMenuPopup.PopupMenu != null) {
				foreach (MenuItemButton vBtn in vMenuPopup.PopupMenu.MenuItemButtons) {
					vBtn.Colors = new BlueXPThemeMenuItemButtonColors() ;
				}
			}
		}
	}

	public class HomesteadXPThemeMenuPopupColors : MenuPopupColors {
		public HomesteadXPThemeMenuPopupColors() {
			Border = Color.FromArgb(138 , 134 , 122) ;
			Fill = Color.FromArgb(252 , 252 , 249) ;
			ImageStrip = Color.FromArgb(239 , 237 , 222) ;
			MenuButtonDisplayedFill = Color.FromArgb(239 , 237 , 222) ;
		}

		public override void Apply(Control aControl) {
			MenuPopup	vMenuPopup = (MenuPopup)aControl ;

			if (vMenuPopup.PopupMenu != null) {
				foreach (MenuItemButton vBtn in vMenuPopup.PopupMenu.MenuItemButtons) {
					vBtn.Colors = new HomesteadXPThemeMenuItemButtonColors() ;
				}
			}
		}
	
	}

	public class MetallicXPThemeMenuPopupColors : MenuPopupColors {
		public MetallicXPThemeMenuPopupColors() {
			Border = Color.FromArgb(126 , 126 , 129) ;
			Fill = Color.FromArgb(251 , 250 , 251) ;
			ImageStrip = Color.FromArgb(229 , 228 , 232) ;
			MenuButtonDisplayedFill = Color.FromArgb(229 , 228 , 232) ;
		}

		public override void Apply(Control aControl) {
			MenuPopup	vMenuPopup = (MenuPopup)aControl ;

			if (vMenuPopup.PopupMenu != null) {
				foreach (MenuItemButton vBtn in vMenuPopup.PopupMenu.MenuItemButtons) {
					vBtn.Colors = new MetallicXPThemeMenuItemButtonColors() ;
				}
			}
		}
	}

	public class XPThemeMenuPopupColors : MenuPopupColors {
		public XPThemeMenuPopupColors() {
			// Starts from the TackleBox.Colors set rather than fixed values, so it follows
			// whatever that set holds.
			Copy(TackleBox.Colors.XPThemeMenuPopupColors) ;
		}

		/// <summary>
		/// Copies again, so the popup colours pick up the set's values after a system colour
		/// change.
		/// </summary>
		public override void SystemColorsChanged() {
			Copy(TackleBox.Colors.XPThemeMenuPopupColors) ;
		}

		public override void Apply(Control aControl) {
			MenuPopup	vMenuPopup = (MenuPopup)aControl ;

			if (vMenuPopup.PopupMenu != null) {
				foreach (MenuItemButton vBtn in vMenuPopup.PopupMenu.MenuItemButtons) {
					vBtn.Colors = TackleBox.Colors.XPThemeMenuItemButtonColors ;
				}
			}
		}
	}
}
