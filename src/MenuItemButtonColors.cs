/*
 * Holds the per-state colors a menu item button draws with, and turns them into GDI+ pens and
 * brushes on demand. MenuItemButtonColors keeps one state object per drawn part, each with normal,
 * hot and disabled colors plus show flags. Every public setter writes into that state object and
 * then calls the inherited TriggerChanged. The theme subclasses fill in colors in their
 * constructors, after the base constructor has set the show flags, and their Apply overrides give
 * a menu item button's popup the matching theme colors. MenuButtonPens and MenuItemButtonBrushes
 * read a colors object on each property get and return a new drawing object.
 */
using System ;
using System.Drawing ;
using System.Windows.Forms ;

namespace quavono
{
	/// <summary>
	/// Wraps a MenuButtonColors and builds a new Pen from its current color on every get, so a
	/// color changed after construction shows up on the next read. Each returned Pen belongs to the
	/// caller, who should dispose it, since nothing here caches or releases it.
	/// </summary>
	public class MenuButtonPens
	{
		/// <summary>
		/// Held by reference rather than copied, so every pen getter sees later changes to the
		/// colors object.
		/// </summary>
		private MenuButtonColors _Colors ;

		public MenuButtonPens(MenuButtonColors aMenuButtonColors)
		{
			_Colors = aMenuButtonColors ;
		}

		public new Pen Border
		{
			get
			{
				return new Pen(_Colors.Border) ;
			}
		}

		public Pen DisplayedBorder
		{
			get
			{
				return new Pen(_Colors.DisplayedBorder) ;
			}
		}

		public Pen HotBorder
		{
			get
			{
				return new Pen(_Colors.HotBorder) ;
			}
		}

		public Pen DisabledBorder
		{
			get
			{
				return new Pen(_Colors.DisabledBorder) ;
			}
		}
	}

	/// <summary>
	/// Per-part color sets for a menu item button. Fill, border, text, checked text, check box,
	/// check box fill and checkmark each expose normal, hot and disabled colors with show flags.
	/// The side car arrow exposes only normal and disabled colors, and the separator and image
	/// strip expose only a normal color and a show flag.
	/// </summary>
	public class MenuItemButtonColors : quavono.ControlColors
	{
		/// <summary>
		/// Each part's colors and show flags live in these state objects, and the properties below
		/// only forward to them.
		/// </summary>
		private HotColorState _Fill,
			_Border,
			_Text,
			_SideCarArrow;
		/// <summary>
		/// Declared as ColorState but built as DisabledColorState in the constructor, and only
		/// Normal and ShowNormal are reached through the properties.
		/// </summary>
		private ColorState _Separator,
			_ImageStrip;
		private HotColorState _CheckBox,
			_CheckBoxFill,
			_Checkmark,
			_CheckedText;

		/// <summary>
		/// Creates every state object before any property can reach them, then sets the default
		/// show flags. The theme subclasses inherit these flags because their constructors set
		/// colors only.
		/// </summary>
		public MenuItemButtonColors()
		{
			_Fill = new HotColorState() ;
			_Border = new HotColorState() ;
			_Text = new HotColorState() ;
			_SideCarArrow = new HotColorState() ;
			_Separator = new DisabledColorState() ;
			_ImageStrip = new DisabledColorState() ;
			_CheckedText = new HotColorState() ;
			_CheckBox = new HotColorState() ;
			_CheckBoxFill = new HotColorState() ;
			_Checkmark = new HotColorState() ;

			// Passes true to the inherited ShowHotCounter, the same way each hot show setter below
			// passes its new value.
			ShowHotCounter.Value = true ;
			
			ShowHotCounter.Value = true ;
			// Border is shown only in the hot state by default. Normal and disabled are switched
			// off here, and hot is left as HotColorState sets it.
			_Border.ShowNormal = false;
			_Border.ShowDisabled = false ;
			// Text and the side car arrow keep their hot flag off, so their hot colors are not
			// shown by default.
			_Text.ShowHot = false;
			_SideCarArrow.ShowHot = false;
			// Checked text and checkmark are shown in the normal and disabled states but not the
			// hot one.
			_CheckedText.ShowNormal = true ;
			_CheckedText.ShowDisabled = true ;
			_CheckedText.ShowHot = false;
			_Checkmark.ShowNormal = true ;
			_Checkmark.ShowDisabled = true;
			_Checkmark.ShowHot = false;
			
			// Check box and check box fill are the only parts this constructor turns on for all
			// three states.
			_CheckBox.ShowNormal = true ;
			_CheckBox.ShowDisabled = true;
			_CheckBox.ShowHot = true ;
			ShowHotCounter.Value = true ;
			_CheckBoxFill.ShowNormal = true;
			_CheckBoxFill.ShowDisabled = true;
			_CheckBoxFill.ShowHot = true ;
			ShowHotCounter.Value = true ;
		}

		/// <summary>
		/// Copies another instance's colors and flags into this one. The cast throws
		/// InvalidCastException when the argument is some other ControlColors type, and a null
		/// argument fails with NullReferenceException at the first field access. Each state object
		/// copies from its counterpart, so the fields keep referring to this instance's own
		/// objects. This method itself does not call TriggerChanged.
		/// </summary>
		protected override void InternalCopy(quavono.ControlColors aControlColors)
		{
			MenuItemButtonColors c = (MenuItemButtonColors) aControlColors;
			_Fill.Copy(c._Fill);
			_Border.Copy(c._Border);
			_Text.Copy(c._Text);
			_SideCarArrow.Copy(c._SideCarArrow);
			_Separator.Copy(c._Separator);
			_ImageStrip.Copy(c._ImageStrip);
			_Checkmark.Copy(c._Checkmark);
			_CheckBox.Copy(c._CheckBox);
			_CheckBoxFill.Copy(c._CheckBoxFill);
			_CheckedText.Copy(c._CheckedText);
		}

		private void CheckBoxColorsChangedHandler()
		{
			TriggerChanged() ;
		}

		/// <summary>
		/// Every color and show property follows one pattern. The getter reads a field of the
		/// part's state object, and the setter writes that field and then calls TriggerChanged. As
		/// a result, each single assignment raises a change, including every one a theme
		/// constructor makes.
		/// </summary>
		public Color Fill
		{
			get
			{			
				return _Fill.Normal ;
			}
			set
			{			
                _Fill.Normal = value;
				TriggerChanged() ;
			}
		}

		public Color HotFill
		{
			get
			{			
				return _Fill.Hot ;
			}
			set
			{			
				_Fill.Hot = value ;
				TriggerChanged() ;
			}
		}

		public Color DisabledFill
		{
			get
			{			
				return _Fill.Disabled ;
			}
			set
			{			
				_Fill.Disabled = value ;
				TriggerChanged() ;
			}
		}

		public Boolean ShowFill
		{
			get
			{			
				return _Fill.ShowNormal ;
			}
			set
			{			
				_Fill.ShowNormal = value ;
				TriggerChanged() ;
			}
		}

		/// <summary>
		/// Unlike the normal and disabled setters, this setter also passes the new value to
		/// ShowHotCounter. ShowHotBorder, ShowHotText, ShowHotCheckedText, ShowHotCheckmark,
		/// ShowHotCheckBox and ShowHotCheckBoxFill do the same.
		/// </summary>
		public Boolean ShowHotFill
		{
			get
			{			
				return _Fill.ShowHot ;
			}
			set
			{			
				_Fill.ShowHot = value ;
				ShowHotCounter.Value = value ;
				TriggerChanged() ;
			}
		}

		public Boolean ShowDisabledFill
		{
			get
			{			
				return _Fill.ShowDisabled ;
			}
			set
			{			
				_Fill.ShowDisabled = value ;
				TriggerChanged() ;
			}
		}

		/// <summary>
		/// The new modifier hides a Border member inherited from ControlColors. Code holding this
		/// object through a ControlColors reference reaches that member, not this one.
		/// </summary>
		public new Color Border
		{
			get
			{			
				return _Border.Normal ;
			}
			set
			{			
				_Border.Normal = value ;
				TriggerChanged() ;
			}
		}

		public Color HotBorder
		{
			get
			{			
				return _Border.Hot ;
			}
			set
			{			
				_Border.Hot = value ;
				TriggerChanged() ;
			}
		}

		public Color DisabledBorder
		{
			get
			{			
				return _Border.Disabled ;
			}
			set
			{			
				_Border.Disabled = value ;
				TriggerChanged() ;
			}
		}

		public Boolean ShowBorder
		{
			get
			{			
				return _Border.ShowNormal ;
			}
			set
			{			
				_Border.ShowNormal = value ;
				TriggerChanged() ;
			}
		}

		public Boolean ShowHotBorder
		{
			get
			{			
				return _Border.ShowHot ;
			}
			set
			{			
				_Border.ShowHot = value ;
				ShowHotCounter.Value = value ;
				TriggerChanged() ;
			}
		}

		public Boolean ShowDisabledBorder
		{
			get
			{			
				return _Border.ShowDisabled ;
			}
			set
			{			
				_Border.ShowDisabled = value ;
				TriggerChanged() ;
			}
		}

		public Color Text
		{
			get
			{			
				return _Text.Normal ;
			}
			set
			{			
				_Text.Normal = value ;
				TriggerChanged() ;
			}
		}

		public Color HotText
		{
			get
			{			
				return _Text.Hot ;
			}
			set
			{			
				_Text.Hot = value ;
				TriggerChanged() ;
			}
		}

		public Color DisabledText
		{
			get
			{			
				return _Text.Disabled ;
			}
			set
			{			
				_Text.Disabled = value ;
				TriggerChanged() ;
			}
		}

		public Boolean ShowText
		{
			get
			{			
				return _Text.ShowNormal ;
			}
			set
			{			
				_Text.ShowNormal = value ;
				TriggerChanged() ;
			}
		}

		public Boolean ShowHotText
		{
			get
			{			
				return _Text.ShowHot ;
			}
			set
			{			
				_Text.ShowHot = value ;
				ShowHotCounter.Value = value ;
				TriggerChanged() ;
			}
		}

		public Boolean ShowDisabledText
		{
			get
			{			
				return _Text.ShowDisabled ;
			}
			set
			{			
				_Text.ShowDisabled = value ;
				TriggerChanged() ;
			}
		}

		/// <summary>
		/// Separator has only a normal color and show flag, and its state object's other values are
		/// not exposed here.
		/// </summary>
		public Color Separator
		{
			get
			{			
				return _Separator.Normal ;
			}
			set
			{			
				_Separator.Normal = value ;
				TriggerChanged() ;
			}
		}

		public Boolean ShowSeparator
		{
			get
			{			
				return _Separator.ShowNormal ;
			}
			set
			{			
				_Separator.ShowNormal = value ;
				TriggerChanged() ;
			}
		}

		public Color ImageStrip
		{
			get
			{			
				return _ImageStrip.Normal ;
			}
			set
			{			
				_ImageStrip.Normal = value ;
				TriggerChanged() ;
			}
		}

		public Boolean ShowImageStrip
		{
			get
			{			
				return _ImageStrip.ShowNormal ;
			}
			set
			{			
				_ImageStrip.ShowNormal = value ;
				TriggerChanged() ;
			}
		}

		/// <summary>
		/// The side car arrow has no hot color property, which matches its hot flag being off in
		/// the constructor.
		/// </summary>
		public Color SideCarArrow
		{
			get
			{			
				return _SideCarArrow.Normal ;
			}
			set
			{			
				_SideCarArrow.Normal = value ;
				TriggerChanged() ;
			}
		}

		public Color DisabledSideCarArrow
		{
			get
			{			
				return _SideCarArrow.Disabled ;
			}
			set
			{			
				_SideCarArrow.Disabled = value ;
				TriggerChanged() ;
			}
		}

		public Color CheckedText
		{
			get
			{			
				return _CheckedText.Normal ;
			}
			set
			{			
				_CheckedText.Normal = value ;
				TriggerChanged() ;
			}
		}

		public Color HotCheckedText
		{
			get
			{			
				return _CheckedText.Hot ;
			}
			set
			{			
				_CheckedText.Hot = value ;
				TriggerChanged() ;
			}
		}

		public Color DisabledCheckedText
		{
			get
			{			
				return _CheckedText.Disabled ;
			}
			set
			{			
				_CheckedText.Disabled = value ;
				TriggerChanged() ;
			}
		}
	
		public Boolean ShowCheckedText
		{
			get
			{			
				return _CheckedText.ShowNormal ;
			}
			set
			{			
				_CheckedText.ShowNormal = value ;
				TriggerChanged() ;
			}
		}

		public Boolean ShowHotCheckedText
		{
			get
			{			
				return _CheckedText.ShowHot ;
			}
			set
			{			
				_CheckedText.ShowHot = value ;
				ShowHotCounter.Value = value ;
				TriggerChanged() ;
			}
		}

		public Boolean ShowDisabledCheckedText
		{
			get
			{			
				return _CheckedText.ShowDisabled ;
			}
			set
			{			
				_CheckedText.ShowDisabled = value ;
				TriggerChanged() ;
			}
		}	
	
		public Color Checkmark
		{
			get
			{			
				return _Checkmark.Normal ;
			}
			set
			{			
				_Checkmark.Normal = value ;
				TriggerChanged() ;
			}
		}

		public Color HotCheckmark
		{
			get
			{			
				return _Checkmark.Hot ;
			}
			set
			{			
				_Checkmark.Hot = value ;
				TriggerChanged() ;
			}
		}

		public Color DisabledCheckmark
		{
			get
			{			
				return _Checkmark.Disabled ;
			}
			set
			{			
				_Checkmark.Disabled = value ;
				TriggerChanged() ;
			}
		}

		public Boolean ShowCheckmark
		{
			get
			{			
				return _Checkmark.ShowNormal ;
			}
			set
			{			
				_Checkmark.ShowNormal = value ;
				TriggerChanged() ;
			}
		}

		public Boolean ShowHotCheckmark
		{
			get
			{			
				return _Checkmark.ShowHot ;
			}
			set
			{			
				_Checkmark.ShowHot = value ;
				ShowHotCounter.Value = value ;
				TriggerChanged() ;
			}
		}

		public Boolean ShowDisabledCheckmark
		{
			get
			{			
				return _Checkmark.ShowDisabled ;
			}
			set
			{			
				_Checkmark.ShowDisabled = value ;
				TriggerChanged() ;
			}
		}

		/// <summary>
		/// CheckBox and CheckBoxFill are held in separate state objects, so each has its own three
		/// colors and show flags.
		/// </summary>
		public Color CheckBox
		{
			get
			{			
				return _CheckBox.Normal ;
			}
			set
			{			
				_CheckBox.Normal = value ;
				TriggerChanged() ;
			}
		}

		public Color HotCheckBox
		{
			get
			{			
				return _CheckBox.Hot ;
			}
			set
			{			
				_CheckBox.Hot = value ;
				TriggerChanged() ;
			}
		}

		public Color DisabledCheckBox
		{
			get
			{			
				return _CheckBox.Disabled ;
			}
			set
			{			
				_CheckBox.Disabled = value ;
				TriggerChanged() ;
			}
		}

		public Boolean ShowCheckBox
		{
			get
			{			
				return _CheckBox.ShowNormal ;
			}
			set
			{			
				_CheckBox.ShowNormal = value ;
				TriggerChanged() ;
			}
		}

		public Boolean ShowHotCheckBox
		{
			get
			{			
				return _CheckBox.ShowHot ;
			}
			set
			{			
				_CheckBox.ShowHot = value ;
				ShowHotCounter.Value = value ;
				TriggerChanged() ;
			}
		}

		public Boolean ShowDisabledCheckBox
		{
			get
			{			
				return _CheckBox.ShowDisabled ;
			}
			set
			{			
				_CheckBox.ShowDisabled = value ;
				TriggerChanged() ;
			}
		}
	
		public Color CheckBoxFill
		{
			get
			{			
				return _CheckBoxFill.Normal ;
			}
			set
			{			
				_CheckBoxFill.Normal = value ;
				TriggerChanged() ;
			}
		}

		public Color HotCheckBoxFill
		{
			get
			{			
				return _CheckBoxFill.Hot ;
			}
			set
			{			
				_CheckBoxFill.Hot = value ;
				TriggerChanged() ;
			}
		}

		public Color DisabledCheckBoxFill
		{
			get
			{			
				return _CheckBoxFill.Disabled ;
			}
			set
			{			
				_CheckBoxFill.Disabled = value ;
				TriggerChanged() ;
			}
		}

		public Boolean ShowCheckBoxFill
		{
			get
			{			
				return _CheckBoxFill.ShowNormal ;
			}
			set
			{			
				_CheckBoxFill.ShowNormal = value ;
				TriggerChanged() ;
			}
		}

		public Boolean ShowHotCheckBoxFill
		{
			get
			{			
				return _CheckBoxFill.ShowHot ;
			}
			set
			{			
				_CheckBoxFill.ShowHot = value ;
				ShowHotCounter.Value = value ;
				TriggerChanged() ;
			}
		}

		public Boolean ShowDisabledCheckBoxFill
		{
			get
			{			
				return _CheckBoxFill.ShowDisabled ;
			}
			set
			{			
				_CheckBoxFill.ShowDisabled = value ;
				TriggerChanged() ;
			}
		}
	}

	/// <summary>
	/// Blue theme with literal colors set once in the constructor. The show flags stay as the base
	/// constructor left them.
	/// </summary>
	public class BlueXPThemeMenuItemButtonColors : MenuItemButtonColors
	{
		/// <summary>
		/// Runs after the base constructor, so the state objects already exist. Each assignment
		/// goes through a setter and calls TriggerChanged, 25 times in all here.
		/// </summary>
		public BlueXPThemeMenuItemButtonColors()
		{
			Fill = Color.FromArgb(252, 252, 249) ;
			HotFill = Color.FromArgb(193, 210, 238) ;
			DisabledFill = Color.FromArgb(252, 252, 249) ;
			Text = Color.Black ;
			HotText = Color.Black ;
			DisabledText = Color.FromArgb(197, 194, 184) ;
			Border = Color.FromArgb(197, 194, 184) ;
			HotBorder = Color.FromArgb(49, 106, 197) ;
			DisabledBorder = Color.FromArgb(197, 194, 184) ;
			CheckedText = Color.Black ;
			HotCheckedText = Color.Black ;
			DisabledCheckedText = Color.FromArgb(197, 194, 184) ;
			Checkmark = Color.Black ;
			DisabledCheckmark = Color.FromArgb(197, 194, 184) ;
			HotCheckmark = Color.Black ;
			CheckBoxFill = Color.FromArgb(225, 230, 232) ;
			DisabledCheckBoxFill = Color.FromArgb(252, 252, 249) ;
			HotCheckBoxFill = Color.FromArgb(152, 181, 226) ;
			CheckBox = Color.FromArgb(49, 106, 197) ;
			DisabledCheckBox = Color.FromArgb(197, 194, 184) ;
			HotCheckBox = Color.FromArgb(49, 106, 197) ;
			ImageStrip = Color.FromArgb(239, 237, 222) ;
			Separator = Color.FromArgb(197, 194, 184) ;
			SideCarArrow = Color.Black ;
			DisabledSideCarArrow = Color.FromArgb(197, 194, 184) ;
		}

		/// <summary>
		/// Casts to MenuItemButton, so any other control makes this throw InvalidCastException. A
		/// button without a popup is left unchanged, and a button with one gets a fresh
		/// BlueXPThemePopupMenuPopupColors object on every call. The colors held by this object are
		/// not pushed onto the control here.
		/// </summary>
		public override void Apply(Control aControl)
		{
			/// cast to MenuItemButton since we only want it to work
			/// on menu item buttons we normally do not allow color
			/// changes
			MenuItemButton b = (MenuItemButton) aControl ;
			if (b.PopupMenuPopup != null)
			{b.PopupMenuPopup.Colors = new BlueXPThemePopupMenuPopupColors() ;}
		}
	}

	/// <summary>
	/// Same layout as the blue theme, with its own literal values and its own popup colors type.
	/// </summary>
	public class HomesteadXPThemeMenuItemButtonColors : MenuItemButtonColors
	{
		public HomesteadXPThemeMenuItemButtonColors()
		{
			Fill = Color.FromArgb(252, 252, 249) ;
			HotFill = Color.FromArgb(206, 209, 195) ;
			DisabledFill = Color.FromArgb(252, 252, 249) ;
			Text = Color.Black ;
			HotText = Color.Black ;
			DisabledText = Color.FromArgb(197, 194, 184) ;
			Border = Color.FromArgb(197, 194, 184) ;
			HotBorder = Color.FromArgb(147, 160, 112) ;
			DisabledBorder = Color.FromArgb(197, 194, 184) ;
			CheckedText = Color.Black ;
			HotCheckedText = Color.Black ;
			DisabledCheckedText = Color.FromArgb(197, 194, 184) ;
			Checkmark = Color.Black ;
			HotCheckmark = Color.Black ;
			DisabledCheckmark = Color.FromArgb(197, 194, 184) ;
			CheckBoxFill = Color.FromArgb(234, 235, 223) ;
			HotCheckBoxFill = Color.FromArgb(201, 208, 184) ;
			DisabledCheckBoxFill = Color.FromArgb(234, 235, 223) ;
			CheckBox = Color.FromArgb(139, 152, 106) ;
			HotCheckBox = Color.FromArgb(139, 152, 106) ;
			DisabledCheckBox = Color.FromArgb(197, 194, 184) ;
			ImageStrip = Color.FromArgb(239, 237, 222) ;
			Separator = Color.FromArgb(197, 194, 184) ;
			SideCarArrow = Color.Black ;
			DisabledSideCarArrow = Color.FromArgb(197, 194, 184) ;
		}

		/// <summary>
		/// Same cast and popup check as the blue theme, and a new
		/// HomesteadXPThemePopupMenuPopupColors is made on each call.
		/// </summary>
		public override void Apply(Control aControl)
		{
			/// cast to MenuItemButton since we only want it to work
			/// on menu item buttons we normally do not allow color
			/// changes
			MenuItemButton b = (MenuItemButton) aControl ;
			if (b.PopupMenuPopup != null) 
			{b.PopupMenuPopup.Colors = new HomesteadXPThemePopupMenuPopupColors() ;}
		}
	}

	/// <summary>
	/// Same layout as the blue theme, with its own literal values and its own popup colors type.
	/// </summary>
	public class MetallicXPThemeMenuItemButtonColors : MenuItemButtonColors
	{
		public MetallicXPThemeMenuItemButtonColors()
		{
			Fill = Color.FromArgb(251, 250, 251) ;
			HotFill = Color.FromArgb(199, 199, 202) ;
			DisabledFill = Color.FromArgb(251, 250, 251) ;
			Text = Color.Black ;
			HotText = Color.Black ;
			DisabledText = Color.FromArgb(192, 192, 192) ;
			Border = Color.FromArgb(192, 192, 192) ;
			HotBorder = Color.FromArgb(169, 171, 181) ;
			DisabledBorder = Color.FromArgb(192, 192, 192) ;
			CheckedText = Color.Black ;
			HotCheckedText = Color.Black ;
			DisabledCheckedText = Color.FromArgb(192, 192, 192) ;
			Checkmark = Color.Black ;
			HotCheckmark = Color.Black ;
			DisabledCheckmark = Color.FromArgb(192, 192, 192) ;
			CheckBoxFill = Color.FromArgb(233, 234, 237) ;
			HotCheckBoxFill = Color.FromArgb(210, 211, 216) ;
			DisabledCheckBoxFill = Color.FromArgb(251, 250, 251) ;
			CheckBox = Color.FromArgb(178, 180, 191) ;
			HotCheckBox = Color.FromArgb(152, 153, 163) ;
			DisabledCheckBox = Color.FromArgb(192, 192, 192) ;
			ImageStrip = Color.FromArgb(229, 228, 232) ;
			Separator = Color.FromArgb(186, 186, 189) ;
			SideCarArrow = Color.Black ;
			DisabledSideCarArrow = Color.FromArgb(186, 186, 189) ;
		}

		/// <summary>
		/// Same cast and popup check as the blue theme, and a new
		/// MetallicXPThemePopupMenuPopupColors is made on each call.
		/// </summary>
		public override void Apply(Control aControl)
		{
			/// cast to MenuItemButton since we only want it to work
			/// on menu item buttons we normally do not allow color
			/// changes
			MenuItemButton b = (MenuItemButton) aControl ;
			if (b.PopupMenuPopup != null) 
			{b.PopupMenuPopup.Colors = new MetallicXPThemePopupMenuPopupColors() ;}
		}
	}

	/// <summary>
	/// Takes its values from TackleBox.Colors.XPThemeMenuItemButtonColors rather than from
	/// literals, and copies them again when system colors change.
	/// </summary>
	public class XPThemeMenuItemButtonColors : MenuItemButtonColors
	{
		public XPThemeMenuItemButtonColors()
		{
			Copy(TackleBox.Colors.XPThemeMenuItemButtonColors) ;
		}

		/// <summary>
		/// Repeats the constructor's copy, so this instance picks up the source's values again
		/// after a system color change.
		/// </summary>
		public override void SystemColorsChanged()
		{
			Copy(TackleBox.Colors.XPThemeMenuItemButtonColors) ;
		}

		/// <summary>
		/// Unlike the other themes, this assigns the object returned by
		/// TackleBox.Colors.XPThemePopupMenuPopupColors instead of constructing a new one here. The
		/// cast and the null popup check behave as in the other themes.
		/// </summary>
		public override void Apply(Control aControl)
		{
			/// cast to MenuItemButton since we only want it to work
			/// on menu item buttons we normally do not allow color
			/// changes
			MenuItemButton b = (MenuItemButton) aControl ;
			if (b.PopupMenuPopup != null)
			{b.PopupMenuPopup.Colors = TackleBox.Colors.XPThemePopupMenuPopupColors ;}
		}
	}

	/// <summary>
	/// Builds a new SolidBrush from the current color on every get, so a brush reflects the latest
	/// setter call. The caller owns each returned brush and should dispose it after painting,
	/// because every read allocates a new GDI+ object.
	/// </summary>
	public class MenuItemButtonBrushes
	{
		/// <summary>
		/// Kept by reference, and no brush built from it is cached.
		/// </summary>
		private MenuItemButtonColors _Colors ;

		public MenuItemButtonBrushes(MenuItemButtonColors aMenuItemButtonColors)
		{
			_Colors = aMenuItemButtonColors ;
		}

		public Brush Fill
		{
			get
			{
				return new SolidBrush(_Colors.Fill) ;
			}
		}

		public Brush DisabledFill
		{
			get
			{
				return new SolidBrush(_Colors.DisabledFill) ;
			}
		}

		public Brush HotFill
		{
			get
			{
				return new SolidBrush(_Colors.HotFill) ;
			}
		}

		public Brush Text
		{
			get
			{
				return new SolidBrush(_Colors.Text) ;
			}
		}

		public Brush HotText
		{
			get
			{
				return new SolidBrush(_Colors.HotText) ;
			}
		}

		public Brush DisabledText
		{
			get
			{
				return new SolidBrush(_Colors.DisabledText) ;
			}
		}

		public Brush ImageStrip
		{
			get
			{
				return new SolidBrush(_Colors.ImageStrip) ;
			}
		}

		public Brush SideCarArrow
		{
			get
			{
				return new SolidBrush(_Colors.SideCarArrow) ;
			}
		}

		public Brush DisabledSideCarArrow
		{
			get
			{
				return new SolidBrush(_Colors.DisabledSideCarArrow) ;
			}
		}

		public Brush CheckBoxFill
		{
			get
			{
				return new SolidBrush(_Colors.CheckBoxFill) ;
			}
		}

		public Brush Checkmark
		{
			get
			{
				return new SolidBrush(_Colors.Checkmark) ;
			}
		}

		public Brush CheckedText
		{
			get
			{
				return new SolidBrush(_Colors.CheckedText) ;
			}
		}

		/// <summary>
		/// The hot and disabled brushes read the matching hot or disabled color directly. Choosing
		/// which brush fits the button's current state is left to the caller.
		/// </summary>
		public Brush HotCheckBoxFill
		{
			get
			{
				return new SolidBrush(_Colors.HotCheckBoxFill) ;
			}
		}

		public Brush HotCheckmark
		{
			get
			{
				return new SolidBrush(_Colors.HotCheckmark) ;
			}
		}

		public Brush HotCheckedText
		{
			get
			{
				return new SolidBrush(_Colors.HotCheckedText) ;
			}
		}

		public Brush DisabledCheckBoxFill
		{
			get
			{
				return new SolidBrush(_Colors.DisabledCheckBoxFill) ;
			}
		}

		public Brush DisabledCheckmark
		{
			get
			{
				return new SolidBrush(_Colors.DisabledCheckmark) ;
			}
		}

		public Brush DisabledCheckedText
		{
			get
			{
				return new SolidBrush(_Colors.DisabledCheckedText) ;
			}
		}
	}
}
