/*
 * A button for one menu item inside a popup menu. Its height depends on whether the item has an
 * image. Its width adds the image strip, the item text, any shortcut key text and the side-car
 * arrow strip, and the text positions are cached for painting. It follows the item's auto-check,
 * checked and enabled events until Disconnect removes those handlers. Setting LockedHot repaints,
 * then raises LockedHotChanged, then Changed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class MenuItemButton : Control
	{
		private MenuItem _MenuItem;
		private bool _LockedHot;
		private MenuStyle _Style;
		private int _CalculatedWidth;
		private PopupMenuPopup _PopupMenuPopup;
		private Point _TextLocation;
		private Point _TranslateTransform;
		private Point _ShortcutKeyTextLocation;
		private Point _ShortcutKeyTranslateTransform;
		private MenuItemButtonLockedHotChangedDelegate _LockedHotChangedDelegate;
		
		public MenuItemButton(MenuItem aMenuItem)
		{
			Clicker.Enabled = true;

			_MenuItem = aMenuItem;

			Enabled = _MenuItem.Enabled;
			Visible = _MenuItem.Visible;
			_Style = MenuStyleRegistry.Default;

			_MenuItem.AutoCheckChanged += new MenuItemAutoCheckChangedDelegate(MenuItemAutoCheckChangedHandler);
			_MenuItem.CheckedChanged += new MenuItemCheckedChangedDelegate(MenuItemCheckedChangedHandler);
			_MenuItem.EnabledChanged += new MenuItemEnabledChangedDelegate(MenuItemEnabledChangedHandler);
		
			Colorizer.Colors = new XPThemeMenuItemButtonColors();

			CalculateBounds();
		}

		/// <summary>
		/// Example: strip 24 + separation 4 + text 60 + text separation 10 + shortcut separation 20
		/// + shortcut 30 + arrow strip 12 = 160.
		/// </summary>
		private int CalculateWidth()
		{
			int width = _Style.ImageStripWidth + _Style.ImageStripSeparation;

			TextMetric textMetric = TextRuler.Measure(_MenuItem.PlainText, _Style.Font);
			width += textMetric.Size.Width;
			width += _Style.MenuItemTextWidthSeparation;
			// Aligns against the current Bounds, so the height must already be set;
			// CalculateBounds sets it first.
			_TextLocation = TextRuler.Align(Bounds.Size, textMetric, StandardTextAlignments.LeftCenter);
			_TranslateTransform = textMetric.TranslateTransform;
			// Moves the text right past the image strip and its separation, for example by 28 for
			// values 24 and 4.
			_TextLocation.Offset(_Style.ImageStripWidth + _Style.ImageStripSeparation, 0);

			TextMetric shortcutKeyTextMetric;
			if (_MenuItem.ShortcutKey != null)
			{
				shortcutKeyTextMetric = TextRuler.Measure(_MenuItem.ShortcutKey.DisplayText, _Style.Font);
				width += _Style.MenuItemShortcutSeparation + shortcutKeyTextMetric.Size.Width;
				// Right-aligns the shortcut within the width so far, before the arrow strip is
				// added, so the shortcut ends just left of that strip.
				Size containingSize = new Size(width, Bounds.Height);
				_ShortcutKeyTextLocation = TextRuler.Align(containingSize, shortcutKeyTextMetric, StandardTextAlignments.RightCenter);
				_ShortcutKeyTranslateTransform = shortcutKeyTextMetric.TranslateTransform;
			}

			width += _Style.SideCarArrowStripWidth;

			return width;
		}

		public void CalculateBounds()
		{
			if (_MenuItem.HasImage)
				Bounds.Height = _Style.MenuItemHeightWithImage;
			else
				Bounds.Height = _Style.MenuItemHeight;

			_CalculatedWidth = CalculateWidth();

			Bounds.Width = _CalculatedWidth;
		}

		private void MenuItemAutoCheckChangedHandler(MenuItem aMenuItem)
		{
			Refresh();
			TriggerChanged();
		}

		private void MenuItemCheckedChangedHandler(MenuItem aMenuItem)
		{
			Refresh();
			TriggerChanged();
		}

		private void MenuItemEnabledChangedHandler(MenuItem aMenuItem, bool aNewValue, bool aOldValue)
		{
			Enabled = aMenuItem.Enabled;
			// Resetting LockedHot repaints and raises its events, and then Refresh repaints again.
			LockedHot = false;
			Refresh();
		}

		public void Disconnect()
		{
			// New delegate instances still remove the handlers, because delegates compare equal by
			// target and method.
			_MenuItem.AutoCheckChanged -= new MenuItemAutoCheckChangedDelegate(MenuItemAutoCheckChangedHandler);
			_MenuItem.CheckedChanged -= new MenuItemCheckedChangedDelegate(MenuItemCheckedChangedHandler);
			_MenuItem.EnabledChanged -= new MenuItemEnabledChangedDelegate(MenuItemEnabledChangedHandler);
			// After this, CalculateBounds and any lookup by MenuItem would dereference null.
			_MenuItem = null;
		}

		public override void Copy(Control aSource)
		{
			base.Copy(aSource);

			MenuItemButton source = (MenuItemButton)aSource;
			_MenuItem = source._MenuItem;
		}

		public int CalculatedWidth
		{
			get
			{
				return _CalculatedWidth;
			}
		}

		public MenuItemButtonColors Colors
		{
			get
			{
				return (MenuItemButtonColors)Colorizer.Colors;
			}
			set
			{
				Colorizer.Colors = value;
			}
		}

		public Font Font
		{
			get
			{
				return _Style.Font;
			}
		}

		public MenuStyle Style
		{
			get
			{
				return _Style;
			}
		}

		public MenuItem MenuItem
		{
			get
			{
				return _MenuItem;
			}
		}

		public bool LockedHot
		{
			get
			{
				return _LockedHot;
			}
			set
			{
				// The old value is kept so listeners get both the new and old states; the events
				// fire even when the value is unchanged.
				bool tempOldHot = _LockedHot;
				_LockedHot = value;
				Refresh();
				TriggerLockedHotChanged(this, _LockedHot, tempOldHot);
				TriggerChanged();
			}
		}

		public PopupMenuPopup PopupMenuPopup
		{
			get
			{
				return _PopupMenuPopup;
			}
			set
			{
				_PopupMenuPopup = value;
			}
		}

		public Point ShortcutKeyTextLocation
		{
			get
			{
				return _ShortcutKeyTextLocation;
			}
		}

		public Point TextLocation
		{
			get
			{
				return _TextLocation;
			}
		}

		public Point TranslateTransform
		{
			get
			{
				return _TranslateTransform;
			}
		}

		public Point ShortcutKeyTranslateTransform
		{
			get
			{
				return _ShortcutKeyTranslateTransform;
			}
		}

		public event ClickDelegate Click
		{
			add
			{
				Clicker.Cycle.Click += value;
			}
			remove
			{
				Clicker.Cycle.Click -= value;
			}
		}

		private void TriggerLockedHotChanged(MenuItemButton aMenuItemButton, bool aNewHot, bool aOldHot)
		{
			if (_LockedHotChangedDelegate != null)
				_LockedHotChangedDelegate(aMenuItemButton, aNewHot, aOldHot);
		}

		public event MenuItemButtonLockedHotChangedDelegate LockedHotChanged
		{
			add
			{
				// The field stays null until a handler is added, and TriggerLockedHotChanged
				// checks for that.
				_LockedHotChangedDelegate = (MenuItemButtonLockedHotChangedDelegate)Delegator.Add(_LockedHotChangedDelegate, value);
			}
			remove
			{
				_LockedHotChangedDelegate = (MenuItemButtonLockedHotChangedDelegate)Delegator.Remove(_LockedHotChangedDelegate, value);
			}
		}
	}
}
