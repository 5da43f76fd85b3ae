/*
 * Stores layout metrics, a wait time and a font, which other code reads through read-only
 * properties. Values can be written only through protected setters, so a subclass such as
 * FlatlandMenuStyle fills them in its constructor. A metric that is never set stays at zero, and a
 * font that is never set stays null.
 */
using System.Drawing;

namespace quavono
{
	public class MenuStyle
	{
		/// <summary>
		/// Heights, widths, offsets, paddings and margins for menu items, buttons and the bar. For
		/// example, the Flatland style sets the item height to 22.
		/// </summary>
		private int _MenuItemHeight;
		/// <summary>
		/// Item height is stored separately for items with and without an image; nothing here picks
		/// between the two.
		/// </summary>
		private int _MenuItemHeightWithImage;
		private int _ImageStripWidth;
		private int _ImageStripSeparation;
		private int _SideCarArrowStripWidth;
		private int _MenuItemShortcutSeparation;
		private int _MenuItemCheckBoxOffset;
		private int _MenuItemCheckBoxWidth;
		private int _MenuItemCheckBoxHeight;
		private int _MenuButtonHeight;
		private int _MenuButtonLeftTextPadding;
		private int _MenuButtonRightTextPadding;
		private int _MenuItemTextWidthSeparation;
		private int _MenuItemSeparatorHeight;
		private int _FirstMenuButtonLeftMargin;
		private int _MenuButtonTopMargin;
		private int _MenubarHeight;
		/// <summary>
		/// Wait time for the side-car launcher, stored as a plain int; the Flatland style uses 500.
		/// </summary>
		private int _SideCarLauncherWaitTime;
		/// <summary>
		/// Border and shadow thickness; the Flatland style uses 2 and 4.
		/// </summary>
		private int _BorderThickness;
		private int _ShadowThickness;
		/// <summary>
		/// Null until SetFont runs; each style keeps its own cloned Font.
		/// </summary>
		private Font _Font;


		/// <summary>
		/// Protected, so only subclasses can be created; MenuStyleRegistry builds them by type.
		/// </summary>
		protected MenuStyle()
		{
		}

		/// <summary>
		/// Each setter stores its value as given, with no range check, so zero or negative sizes
		/// pass straight through to the getters.
		/// </summary>
		protected void SetMenuItemHeight(int aMenuItemHeight)
		{
			_MenuItemHeight = aMenuItemHeight;
		}

		protected void SetMenuItemHeightWithImage(int aMenuItemHeightWithImage)
		{
			_MenuItemHeightWithImage = aMenuItemHeightWithImage;
		}

		protected void SetImageStripWidth(int aImageStripWidth)
		{
			_ImageStripWidth = aImageStripWidth;
		}

		protected void SetImageStripSeparation(int aImageStripSeparation)
		{
			_ImageStripSeparation = aImageStripSeparation;
		}

		protected void SetSideCarArrowStripWidth(int aSideCarArrowStripWidth)
		{
			_SideCarArrowStripWidth = aSideCarArrowStripWidth;
		}
		
		protected void SetMenuItemShortcutSeparation(int aMenuItemShortcutSeparation)
		{
			_MenuItemShortcutSeparation = aMenuItemShortcutSeparation;
		}

		protected void SetMenuItemCheckBoxOffset(int aMenuItemCheckBoxOffset)
		{
			_MenuItemCheckBoxOffset = aMenuItemCheckBoxOffset;
		}

		protected void SetMenuItemCheckBoxWidth(int aMenuItemCheckBoxWidth)
		{
			_MenuItemCheckBoxWidth = aMenuItemCheckBoxWidth;
		}

		protected void SetMenuItemCheckBoxHeight(int aMenuItemCheckBoxHeight)
		{
			_MenuItemCheckBoxHeight = aMenuItemCheckBoxHeight;
		}
		
		protected void SetMenuButtonHeight(int aMenuButtonHeight)
		{
			_MenuButtonHeight = aMenuButtonHeight;
		}

		protected void SetMenuButtonLeftTextPadding(int aMenuButtonLeftTextPadding)
		{
			_MenuButtonLeftTextPadding = aMenuButtonLeftTextPadding;
		}
		
		protected void SetMenuButtonRightTextPadding(int aMenuButtonRightTextPadding)
		{
			_MenuButtonRightTextPadding = aMenuButtonRightTextPadding;
		}

		protected void SetMenuItemSeparatorHeight(int aMenuItemSeparatorHeight)
		{
			_MenuItemSeparatorHeight = aMenuItemSeparatorHeight;
		}
	
		protected void SetMenuItemTextWidthSeparation(int aMenuItemTextWidthSeparation)
		{
			_MenuItemTextWidthSeparation = aMenuItemTextWidthSeparation;
		}

		protected void SetFirstMenuButtonLeftMargin(int aFirstMenuButtonLeftMargin)
		{
			_FirstMenuButtonLeftMargin = aFirstMenuButtonLeftMargin;
		}

		protected void SetMenuButtonTopMargin(int aMenuButtonTopMargin)
		{
			_MenuButtonTopMargin = aMenuButtonTopMargin;
		}

		protected void SetMenubarHeight(int aMenubarHeight)
		{
			_MenubarHeight = aMenubarHeight;
		}

		protected void SetSideCarLauncherWaitTime(int aSideCarLauncherWaitTime)
		{
			_SideCarLauncherWaitTime = aSideCarLauncherWaitTime;
		}

		protected void SetBorderThickness(int aBorderThickness)
		{
			_BorderThickness = aBorderThickness;
		}

		protected void SetShadowThickness(int aShadowThickness)
		{
			_ShadowThickness = aShadowThickness;
		}

		/// <summary>
		/// Clone gives the style a separate Font object, so disposing the caller's font does not
		/// dispose this one. A null argument throws a NullReferenceException.
		/// </summary>
		protected void SetFont(Font aFont)
		{
			_Font = (Font) aFont.Clone();
		}





		/// <summary>
		/// Each getter returns the stored value; none of them computes or checks anything.
		/// </summary>
		public int MenuItemHeight
		{
			get { return _MenuItemHeight; }
		}

		public int MenuItemHeightWithImage
		{
			get { return _MenuItemHeightWithImage; }
		}

		public int ImageStripWidth
		{
			get { return _ImageStripWidth; }
		}

		public int ImageStripSeparation
		{
			get { return _ImageStripSeparation; }
		}
		
		public int SideCarArrowStripWidth
		{
			get { return _SideCarArrowStripWidth; }
		}

		public int MenuItemShortcutSeparation
		{
			get { return _MenuItemShortcutSeparation; }
		}

		public int MenuItemCheckBoxOffset
		{
			get { return _MenuItemCheckBoxOffset; }
		}

		public int MenuItemCheckBoxWidth
		{
			get { return _MenuItemCheckBoxWidth; }
		}

		public int MenuItemCheckBoxHeight
		{
			get { return _MenuItemCheckBoxHeight; }
		}

		public int MenuButtonHeight
		{
			get { return _MenuButtonHeight; }
		}

		public int MenuButtonLeftTextPadding
		{
			get { return _MenuButtonLeftTextPadding; }
		}

		public int MenuButtonRightTextPadding
		{
			get { return _MenuButtonRightTextPadding; }
		}

		public int MenuItemTextWidthSeparation
		{
			get { return _MenuItemTextWidthSeparation; }
		}

		public int MenuItemSeparatorHeight
		{
			get { return _MenuItemSeparatorHeight; }
		}

		public int FirstMenuButtonLeftMargin
		{
			get { return _FirstMenuButtonLeftMargin; }
		}
		
		public int MenuButtonTopMargin
		{
			get { return _MenuButtonTopMargin; }
		}
		
		public int MenubarHeight
		{
			get { return _MenubarHeight; }
		}

		public int SideCarLauncherWaitTime
		{
			get { return _SideCarLauncherWaitTime; }
		}

		public int BorderThickness
		{
			get { return _BorderThickness; }
		}

		public int ShadowThickness
		{
			get { return _ShadowThickness; }
		}

		/// <summary>
		/// Returns the stored clone itself, so all readers share one Font object per style
		/// instance.
		/// </summary>
		public Font Font
		{
			get { return _Font; }
		}
	}
}
