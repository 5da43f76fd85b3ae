/*
 * Holds the border, fill and image-strip colours of a popup menu, and raises TriggerChanged
 * whenever any of them is set or copied. Each theme subclass fixes its colours in its constructor
 * and, in Apply, hands each menu item button of the popup's menu a colour set for the same theme.
 * The plain XP theme instead copies its values from the shared set in TackleBox.Colors and copies
 * them again when system colours change.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class PopupMenuPopupColors : ControlColors
	{
		private Color _Border;
		private Color _Fill;
		private Color _ImageStrip;
		
		public PopupMenuPopupColors()
		{
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if the source is another kind of ControlColors.
		/// Fields are copied directly rather than through the setters, so one TriggerChanged is
		/// raised for all three colours instead of three.
		/// </summary>
		protected override void InternalCopy(ControlColors aControlColors)
		{
			PopupMenuPopupColors popupMenuPopupColors = (PopupMenuPopupColors)aControlColors;
			_Border = popupMenuPopupColors._Border;
			_Fill = popupMenuPopupColors._Fill;
			_ImageStrip = popupMenuPopupColors._ImageStrip;
			TriggerChanged();
		}
		
		public Color Fill
		{
			get
			{
				return _Fill;
			}
			set
			{
				_Fill = value;
				TriggerChanged();
			}
		}
		
		public Color Border
		{
			get
			{
				return _Border;
			}
			set
			{
				_Border = value;
				TriggerChanged();
			}
		}
		
		public Color ImageStrip
		{
			get
			{
				return _ImageStrip;
			}
			set
			{
				_ImageStrip = value;
				TriggerChanged();
			}
		}
	}
	
	public class BlueXPThemePopupMenuPopupColors : PopupMenuPopupColors
	{
		public BlueXPThemePopupMenuPopupColors() : base()
		{
			// Assigning through the setters raises TriggerChanged once per colour.
			Border = Color.FromArgb(138, 134, 122);
			Fill = Color.FromArgb(252, 252, 249);
			ImageStrip = Color.FromArgb(239, 237, 222);
		}
		
		/// <summary>
		/// The cast requires a PopupMenuPopup; a popup with no PopupMenu is left as it is, and
		/// every button gets its own new colour set.
		/// </summary>
		public override void Apply(Control aControl)
		{
			PopupMenuPopup popupMenuPopup = (PopupMenuPopup)aControl;
			if (popupMenuPopup.PopupMenu != null)
			{
				foreach (MenuItemButton button in popupMenuPopup.PopupMenu.MenuItemButtons)
				{
					button.Colors = new BlueXPThemeMenuItemButtonColors();
				}
			}
		}
	}
	
	public class HomesteadXPThemePopupMenuPopupColors : PopupMenuPopupColors
	{
		public HomesteadXPThemePopupMenuPopupColors() : base()
		{
			Border = Color.FromArgb(138, 134, 122);
			Fill = Color.FromArgb(252, 252, 249);
			ImageStrip = Color.FromArgb(239, 237, 222);
		}
		
		public override void Apply(Control aControl)
		{
			PopupMenuPopup popupMenuPopup = (PopupMenuPopup)aControl;
			if (popupMenuPopup.PopupMenu != null)
			{
				foreach (MenuItemButton button in popupMenuPopup.PopupMenu.MenuItemButtons)
				{
					button.Colors = new HomesteadXPThemeMenuItemButtonColors();
				}
			}
		}
	}
	
	public class MetallicXPThemePopupMenuPopupColors : PopupMenuPopupColors
	{
		public MetallicXPThemePopupMenuPopupColors() : base()
		{
			Border = Color.FromArgb(126, 126, 129);
			Fill = Color.FromArgb(251, 250, 251);
			ImageStrip = Color.FromArgb(229, 228, 232);
		}
		
		public override void Apply(Control aControl)
		{
			PopupMenuPopup popupMenuPopup = (PopupMenuPopup)aControl;
			if (popupMenuPopup.PopupMenu != null)
			{
				foreach (MenuItemButton button in popupMenuPopup.PopupMenu.MenuItemButtons)
				{
					button.Colors = new MetallicXPThemeMenuItemButtonColors();
				}
			}
		}	
	}
	
	public class XPThemePopupMenuPopupColors : PopupMenuPopupColors
	{
		public XPThemePopupMenuPopupColors() : base()
		{
			// Takes its colours from the shared set in TackleBox.Colors rather than from fixed
			// values.
			Copy(TackleBox.Colors.XPThemePopupMenuPopupColors);
		}
		
		/// <summary>
		/// Copies the shared set again so this instance picks up colours that changed with the
		/// system.
		/// </summary>
		public override void SystemColorsChanged()
		{
			Copy(TackleBox.Colors.XPThemePopupMenuPopupColors);
		}
		
		public override void Apply(Control aControl)
		{
			PopupMenuPopup popupMenuPopup = (PopupMenuPopup)aControl;
			if (popupMenuPopup.PopupMenu != null)
			{
				foreach (MenuItemButton button in popupMenuPopup.PopupMenu.MenuItemButtons)
				{
					// Buttons receive the value read from TackleBox.Colors instead of a set built
					// here, unlike the other themes.
					button.Colors = TackleBox.Colors.XPThemeMenuItemButtonColors;
				}
			}
		}		
	}
}
