/*
 * A top-level menu bar button bound to one Menu. It sizes itself from the menu's plain text in the
 * default menu style plus left and right padding, and caches where that text is drawn. It follows
 * the menu's accelerator, enabled, text and visible events to stay in step. It also holds a popup,
 * a popup width, a displayed-state source and a locked-hot flag, which other code sets and reads.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class MenuButton : Control
	{
		private Menu _Menu;
		private bool _LockedHot;
		private IMenuDisplayed _IMenuDisplayed;
		private MenuStyle _Style;
		private ControlShadow _Shadow;
		private int _PopupWidth;
		private MenuPopup _MenuPopup;
		private Point _TextLocation;
		private Point _TranslateTransform;

		public MenuButton(Menu aMenu)
		{
			AutoRefresh = false;
			ColorRefresher.Enabled = true;
			PropertyRefresher.Enabled = true;

			_Menu = aMenu;

			Clicker.Enabled = true;

			Enabled = _Menu.Enabled;
			Visible = _Menu.Visible;

			_Style = MenuStyleRegistry.Default;
			// The height is set before CalculateWidth, which centres the text within this height.
			Bounds.Height = _Style.MenuButtonHeight;

			CalculateWidth();

			Colorizer.Colors = new XPThemeMenuButtonColors();

			_Shadow = new ControlShadow(this);

			_Menu.AcceleratorChanged += new MenuAcceleratorChangedDelegate(MenuAcceleratorChangedHandler);
			_Menu.EnabledChanged += new MenuEnabledChangedDelegate(MenuEnabledChangedHandler);
			_Menu.TextChanged += new MenuTextChangedDelegate(MenuTextChangedHandler);
			_Menu.VisibleChanged += new MenuVisibleChangedDelegate(MenuVisibleChangedHandler);
		}

		private void CalculateWidth()
		{
			// Width is the text width plus left and right padding: text 40 wide with paddings of 6
			// and 6 gives 52. The text is then centred in that width and the current height.
			TextMetric textMetric = TextRuler.Measure(_Menu.PlainText, _Style.Font);
			int width = textMetric.Size.Width;

			width += _Style.MenuButtonLeftTextPadding;
			width += _Style.MenuButtonRightTextPadding;

			Size containingSize = new Size(width, Bounds.Height);
			_TextLocation = TextRuler.Align(containingSize, textMetric, StandardTextAlignments.CenterCenter);
			_TranslateTransform = textMetric.TranslateTransform;

			Bounds.Width = width;
		}

		private void MenuAcceleratorChangedHandler(Menu aMenu, Accelerator aNewAccelerator, Accelerator aOldAccelerator)
		{
			CalculateWidth();
			Refresh();
		}

		private void MenuEnabledChangedHandler(Menu aMenu, bool aNewValue, bool aOldValue)
		{
			Enabled = aMenu.Enabled;
			// A change in the enabled state clears any locked hot state before the repaint.
			LockedHot = false;
			Refresh();
		}

		private void MenuTextChangedHandler(Menu aMenu)
		{
			CalculateWidth();
			// Recomputes the width and raises the change notification; unlike the accelerator
			// handler, it does not call Refresh.
			TriggerChanged();
		}

		private void MenuVisibleChangedHandler(Menu aMenu, bool aNewValue, bool aOldValue)
		{
			Visible = aMenu.Visible;
		}

		public override void MouseDown()
		{
			Refresh();
		}

		public override void MouseUp()
		{
			Refresh();
		}

		public override void Copy(Control aSource)
		{
			base.Copy(aSource);

			MenuButton source = (MenuButton)aSource;
			// Only the Menu reference is taken over; the event hookups and cached text layout stay
			// as this button's constructor made them.
			_Menu = source._Menu;
		}

		public MenuButtonColors Colors
		{
			get
			{
				return (MenuButtonColors)Colorizer.Colors;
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

		public bool LockedHot
		{
			get
			{
				return _LockedHot;
			}
			set
			{
				_LockedHot = value;
			}
		}

		public bool IsDisplayed
		{
			get
			{
				// IMenuDisplayed must be set first; reading this while it is null throws.
				return _IMenuDisplayed.Displayed;
			}
		}

		public Menu Menu
		{
			get
			{
				return _Menu;
			}
		}

		public MenuPopup MenuPopup
		{
			get
			{
				return _MenuPopup;
			}
			set
			{
				_MenuPopup = value;
			}
		}

		public int PopupWidth
		{
			get
			{
				return _PopupWidth;
			}
			set
			{
				_PopupWidth = value;
			}
		}

		public ControlShadow Shadow
		{
			get
			{
				return _Shadow;
			}
		}

		public MenuStyle Style
		{
			get
			{
				return _Style;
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

		public event ClickDelegate Click
		{
			add
			{
				// Click handlers are stored on the clicker's cycle, not on this button.
				Clicker.Cycle.Click += value;
			}
			remove
			{
				Clicker.Cycle.Click -= value;
			}
		}

		public IMenuDisplayed IMenuDisplayed
		{
			get
			{
				return _IMenuDisplayed;
			}
			set
			{
				_IMenuDisplayed = value;
			}
		}
	}
}
