/*
 * Holds one color-scheme object per control family plus three icon colors, chosen from the Windows
 * XP visual-style setting in the current user's registry. SystemColorsChange runs
 * DetectThemeSettings, which first fills every field with the blue schemes and normal-color icon
 * values. Then, only if the registry says a theme is active and names Metallic, HomeStead or
 * NormalColor, it replaces them all with that set. The read-only properties hand out whatever the
 * latest detection stored. The constructor does no detection, so until SystemColorsChange runs,
 * every scheme property returns null and the icon colors are Color.Empty.
 */
using System;
using System.Drawing;
using Microsoft.Win32;

namespace quavono {
	public class TackleBoxColors {
	#region Class Attributes

		/// <summary>
		/// Subkey of HKEY_CURRENT_USER. DetectThemeSettings opens it with the one-argument
		/// OpenSubKey, which gives read-only access, and reads the ThemeActive and ColorName values
		/// from it.
		/// </summary>
		private const string ThemeManagerPath						= @"Software\Microsoft\Windows\CurrentVersion\ThemeManager";

		private static Color LightSilver							= Color.FromArgb(240, 239, 241);
		private static Color DarkSilver								= Color.FromArgb(136, 136, 142);

		/// <summary>
		/// Each scheme field starts null and is set only by DetectThemeSettings. That method
		/// assigns a newly created instance on every call, so a field never keeps the same object
		/// across two detections.
		/// </summary>
		private ScrollBoxColors _XPThemeScrollBoxColors				= null;
		private ScrollBarColors _XPThemeScrollBarColors				= null;
		private ScrollButtonColors _XPThemeScrollButtonColors		= null;
		private ScrollThumbColors _XPThemeScrollThumbColors			= null;
		private ListBoxRowColors _XPThemeListBoxRowColors			= null; 
		private MenubarColors _XPThemeMenubarColors					= null;
		private MenuButtonColors _XPThemeMenuButtonColors			= null;
		private MenuItemButtonColors _XPThemeMenuItemButtonColors	= null;
		private MenuPopupColors _XPThemeMenuPopupColors				= null;
		private PopupMenuPopupColors _XPThemePopupMenuPopupColors	= null;
		private ToolButtonColors _XPThemeToolButtonColors			= null;
		private ToolSeparatorColors _XPThemeToolSeparatorColors		= null;
		private RadioButtonColors _XPThemeRadioButtonColors			= null;
		private CheckBoxColors _XPThemeCheckBoxColors				= null;
		private LabelColors _XPThemeLabelColors						= null;
		private DropDownButtonColors _XPThemeDropDownButtonColors	= null;
		private TextButtonColors _XPThemeTextButtonColors			= null;
		private DropDownPopupColors _XPThemeDropDownPopupColors		= null;
		private ControlOverlayColors _XPThemeControlOverlayColors	= null;
		private TextBoxColors _XPThemeTextBoxColors					= null;
		private BasicPopupColors _XPThemeBasicPopupColors			= null;
		private SystemButtonColors _XPThemeSystemButtonColors		= null;
		private ContainerColors _XPThemeContainerColors				= null;
		private PanColors _XPThemePanColors							= null;
		private ColumnHeaderColors _XPThemeColumnHeaderColors		= null;
		private ColumnButtonColors _XPThemeColumnButtonColors		= null;
		private ColumnSplitterColors _XPThemeColumnSplitterColors	= null;
		private MatrixCellColors _XPThemeMatrixCellColors			= null;
		private ListViewColors _XPThemeListViewColors				= null;
		private ListBoxColors _XPThemeListBoxColors					= null;
		private DropDownListColors _XPThemeDropDownListColors		= null;
		private TextBoxDropDownColors _XPThemeTextBoxDropDownColors	= null;
		private ContainerCellColors _XPThemeContainerCellColors		= null;
		private DividerColors _XPThemeDividerColors					= null;
		private TextControlColors _XPThemeTextControlColors			= null;
		private TextBoxPopupColors _XPThemeTextBoxPopupColors		= null;
		private ToolDropDownColors _XPThemeToolDropDownColors		= null;

		/// <summary>
		/// Nothing in this class writes this field, so ShowPopupShadows always returns true.
		/// </summary>
		private bool _ShowPopupShadows			= true;

		// Icon specific colors
		private Color _IconShadow				= Color.Empty;
		/// <summary>
		/// These three stay Color.Empty until detection runs. Each DefaultIconColors method sets
		/// all three at once, so after a detection they always come from the same theme.
		/// </summary>
		private Color _IconDisabled				= Color.Empty;
		private Color _IconFade					= Color.Empty;
	#endregion

	#region Internal Methods

	/// <summary>
	/// Works in two phases so that every field is filled whatever the registry holds. The blue
	/// schemes and normal-color icon values go in unconditionally, and then a matching registry
	/// entry overwrites them. For example, with ThemeActive "1" and ColorName "metallic", every
	/// field ends up holding a Metallic scheme. With ThemeActive "0", a missing key, or a ColorName
	/// not among the three checked, the blue values from the first phase remain. The phase order
	/// matters: running the registry branch first would let the defaults overwrite it.
	/// </summary>
	private void DetectThemeSettings() {

		// Assign the blue color themes first

		_XPThemeScrollBoxColors				= new BlueXPThemeScrollBoxColors();
		_XPThemeScrollBarColors				= new BlueXPThemeScrollBarColors();
		_XPThemeScrollButtonColors			= new BlueXPThemeScrollButtonColors();
		_XPThemeScrollThumbColors			= new BlueXPThemeScrollThumbColors();
		_XPThemeListBoxRowColors			= new BlueXPThemeListBoxRowColors();
		_XPThemeMenubarColors				= new BlueXPThemeMenubarColors();
		_XPThemeMenuButtonColors			= new BlueXPThemeMenuButtonColors();
		_XPThemeMenuItemButtonColors		= new BlueXPThemeMenuItemButtonColors();
		_XPThemeMenuPopupColors				= new BlueXPThemeMenuPopupColors();
		_XPThemePopupMenuPopupColors		= new BlueXPThemePopupMenuPopupColors();
		_XPThemeToolButtonColors			= new BlueXPThemeToolButtonColors();
		_XPThemeToolSeparatorColors			= new BlueXPThemeToolSeparatorColors();
		_XPThemeRadioButtonColors			= new BlueXPThemeRadioButtonColors();
		_XPThemeCheckBoxColors				= new BlueXPThemeCheckBoxColors();
		_XPThemeLabelColors					= new BlueXPThemeLabelColors();
		_XPThemeDropDownButtonColors		= new BlueXPThemeDropDownButtonColors();
		_XPThemeTextButtonColors			= new BlueXPThemeTextButtonColors();
		_XPThemeDropDownPopupColors			= new BlueXPThemeDropDownPopupColors();
		_XPThemeControlOverlayColors		= new BlueXPThemeControlOverlayColors();
		_XPThemeTextBoxColors				= new BlueXPThemeTextBoxColors();
		_XPThemeBasicPopupColors			= new BlueXPThemeBasicPopupColors();
		_XPThemeSystemButtonColors			= new BlueXPThemeSystemButtonColors();
		_XPThemeContainerColors				= new BlueXPThemeContainerColors();
		_XPThemePanColors					= new BlueXPThemePanColors();
		_XPThemeColumnHeaderColors			= new BlueXPThemeColumnHeaderColors();
		_XPThemeColumnButtonColors			= new BlueXPThemeColumnButtonColors();
		_XPThemeColumnSplitterColors		= new BlueXPThemeColumnSplitterColors();
		_XPThemeMatrixCellColors			= new BlueXPThemeMatrixCellColors();
		_XPThemeListViewColors				= new BlueXPThemeListViewColors();
		_XPThemeListBoxColors				= new BlueXPThemeListBoxColors();
		_XPThemeDropDownListColors			= new BlueXPThemeDropDownListColors();
		_XPThemeTextBoxDropDownColors		= new BlueXPThemeTextBoxDropDownColors();
		_XPThemeContainerCellColors			= new BlueXPThemeContainerCellColors();
		_XPThemeDividerColors				= new BlueXPThemeDividerColors();
		_XPThemeTextControlColors			= new BlueXPThemeTextControlColors();
		_XPThemeTextBoxPopupColors			= new BlueXPThemeTextBoxPopupColors();
		_XPThemeToolDropDownColors			= new BlueXPThemeToolDropDownColors();

		// Assign icon default color themes

		DefaultIconColorsNormalColorXPTheme();

		// OpenSubKey returns null when the key does not exist, and the method then ends with the
		// blue defaults in place.
		RegistryKey aThemeManagerRegistryKey	= Registry.CurrentUser.OpenSubKey(ThemeManagerPath);

		if(aThemeManagerRegistryKey != null)
		{

			// GetValue returns null for an absent value, and the string cast lets null through.
			// String.Compare then ranks null below "1", so a missing value counts as an inactive
			// theme.
			string aThemeActive	= (string)aThemeManagerRegistryKey.GetValue("ThemeActive");

			// Ignoring case makes no difference for "1"; only that exact text counts as active, so
			// values such as "true" or " 1" leave the defaults.
			if(String.Compare(aThemeActive, "1", true) == 0)
			{

				// ColorName is compared, ignoring case, against three names in turn. The first
				// match wins, and a value matching none leaves the blue schemes and icon colors
				// from the first phase.
				string aColorName	= (string)aThemeManagerRegistryKey.GetValue("ColorName");

				// Icon colors are set before the schemes, but the two steps write different
				// fields, so their order within the branch does not change the result.
				if(String.Compare(aColorName, "Metallic", true)	== 0)
				{

					DefaultIconColorsMetallicXPTheme();

					_XPThemeScrollBoxColors				= new MetallicXPThemeScrollBoxColors();
					_XPThemeScrollBarColors				= new MetallicXPThemeScrollBarColors();
					_XPThemeScrollButtonColors			= new MetallicXPThemeScrollButtonColors();
					_XPThemeScrollThumbColors			= new MetallicXPThemeScrollThumbColors();
					_XPThemeListBoxRowColors			= new MetallicXPThemeListBoxRowColors();
					_XPThemeMenubarColors				= new MetallicXPThemeMenubarColors();
					_XPThemeMenuButtonColors			= new MetallicXPThemeMenuButtonColors();
					_XPThemeMenuItemButtonColors		= new MetallicXPThemeMenuItemButtonColors();
					_XPThemeMenuPopupColors				= new MetallicXPThemeMenuPopupColors();
					_XPThemePopupMenuPopupColors		= new MetallicXPThemePopupMenuPopupColors();
					_XPThemeToolButtonColors			= new MetallicXPThemeToolButtonColors();
					_XPThemeToolSeparatorColors			= new MetallicXPThemeToolSeparatorColors();
					_XPThemeRadioButtonColors			= new MetallicXPThemeRadioButtonColors();
					_XPThemeCheckBoxColors				= new MetallicXPThemeCheckBoxColors();
					_XPThemeLabelColors					= new MetallicXPThemeLabelColors();
					_XPThemeDropDownButtonColors		= new MetallicXPThemeDropDownButtonColors();
					_XPThemeTextButtonColors			= new MetallicXPThemeTextButtonColors();
					_XPThemeDropDownPopupColors			= new MetallicXPThemeDropDownPopupColors();
					_XPThemeControlOverlayColors		= new MetallicXPThemeControlOverlayColors();
					_XPThemeTextBoxColors				= new MetallicXPThemeTextBoxColors();
					_XPThemeBasicPopupColors			= new MetallicXPThemeBasicPopupColors();
					_XPThemeSystemButtonColors			= new MetallicXPThemeSystemButtonColors();
					_XPThemeContainerColors				= new MetallicXPThemeContainerColors();
					_XPThemePanColors					= new MetallicXPThemePanColors();
					_XPThemeColumnHeaderColors			= new MetallicXPThemeColumnHeaderColors();
					_XPThemeColumnButtonColors			= new MetallicXPThemeColumnButtonColors();
					_XPThemeColumnSplitterColors		= new MetallicXPThemeColumnSplitterColors();
					_XPThemeMatrixCellColors			= new MetallicXPThemeMatrixCellColors();
					_XPThemeListViewColors				= new MetallicXPThemeListViewColors();
					_XPThemeListBoxColors				= new MetallicXPThemeListBoxColors();
					_XPThemeDropDownListColors			= new MetallicXPThemeDropDownListColors();
					_XPThemeTextBoxDropDownColors		= new MetallicXPThemeTextBoxDropDownColors();
					_XPThemeContainerCellColors			= new MetallicXPThemeContainerCellColors();
					_XPThemeDividerColors				= new MetallicXPThemeDividerColors();
					_XPThemeTextControlColors			= new MetallicXPThemeTextControlColors();
					_XPThemeTextBoxPopupColors			= new MetallicXPThemeTextBoxPopupColors();
					_XPThemeToolDropDownColors			= new MetallicXPThemeToolDropDownColors();

				} else if(String.Compare(aColorName, "HomeStead", true) == 0) {

					// The literal is spelled HomeStead, but because the comparison ignores case, a
					// stored "Homestead" also selects this branch.
					DefaultIconColorsHomesteadXPTheme();

					_XPThemeScrollBoxColors				= new HomesteadXPThemeScrollBoxColors();
					_XPThemeScrollBarColors				= new HomesteadXPThemeScrollBarColors();
					_XPThemeScrollButtonColors			= new HomesteadXPThemeScrollButtonColors();
					_XPThemeScrollThumbColors			= new HomesteadXPThemeScrollThumbColors();
					_XPThemeListBoxRowColors			= new HomesteadXPThemeListBoxRowColors();
					_XPThemeMenubarColors				= new HomesteadXPThemeMenubarColors();
					_XPThemeMenuButtonColors			= new HomesteadXPThemeMenuButtonColors();
					_XPThemeMenuItemButtonColors		= new HomesteadXPThemeMenuItemButtonColors();
					_XPThemeMenuPopupColors				= new HomesteadXPThemeMenuPopupColors();
					_XPThemePopupMenuPopupColors		= new HomesteadXPThemePopupMenuPopupColors();
					_XPThemeToolButtonColors			= new HomesteadXPThemeToolButtonColors();
					_XPThemeToolSeparatorColors			= new HomesteadXPThemeToolSeparatorColors();
					_XPThemeRadioButtonColors			= new HomesteadXPThemeRadioButtonColors();
					_XPThemeCheckBoxColors				= new HomesteadXPThemeCheckBoxColors();
					_XPThemeLabelColors					= new HomesteadXPThemeLabelColors();
					_XPThemeDropDownButtonColors		= new HomesteadXPThemeDropDownButtonColors();
					_XPThemeTextButtonColors			= new HomesteadXPThemeTextButtonColors();
					_XPThemeDropDownPopupColors			= new HomesteadXPThemeDropDownPopupColors();
					_XPThemeControlOverlayColors		= new HomesteadXPThemeControlOverlayColors();
					_XPThemeTextBoxColors				= new HomesteadXPThemeTextBoxColors();
					_XPThemeBasicPopupColors			= new HomesteadXPThemeBasicPopupColors();
					_XPThemeSystemButtonColors			= new HomesteadXPThemeSystemButtonColors();
					_XPThemeContainerColors				= new HomesteadXPThemeContainerColors();
					_XPThemePanColors					= new HomesteadXPThemePanColors();
					_XPThemeColumnHeaderColors			= new HomesteadXPThemeColumnHeaderColors();
					_XPThemeColumnButtonColors			= new HomesteadXPThemeColumnButtonColors();
					_XPThemeColumnSplitterColors		= new HomesteadXPThemeColumnSplitterColors();
					_XPThemeMatrixCellColors			= new HomesteadXPThemeMatrixCellColors();
					_XPThemeListViewColors				= new HomesteadXPThemeListViewColors();
					_XPThemeListBoxColors				= new HomesteadXPThemeListBoxColors();
					_XPThemeDropDownListColors			= new HomesteadXPThemeDropDownListColors();
					_XPThemeTextBoxDropDownColors		= new HomesteadXPThemeTextBoxDropDownColors();
					_XPThemeContainerCellColors			= new HomesteadXPThemeContainerCellColors();
					_XPThemeDividerColors				= new HomesteadXPThemeDividerColors();
					_XPThemeTextControlColors			= new HomesteadXPThemeTextControlColors();
					_XPThemeTextBoxPopupColors			= new HomesteadXPThemeTextBoxPopupColors();
					_XPThemeToolDropDownColors			= new HomesteadXPThemeToolDropDownColors();

				} else if(String.Compare(aColorName, "NormalColor", true) == 0) {

					// Reassigns the same blue classes and icon values the first phase already
					// stored, so its only effect is to replace them with new instances.
					DefaultIconColorsNormalColorXPTheme();

					_XPThemeScrollBoxColors				= new BlueXPThemeScrollBoxColors();
					_XPThemeScrollBarColors				= new BlueXPThemeScrollBarColors();
					_XPThemeScrollButtonColors			= new BlueXPThemeScrollButtonColors();
					_XPThemeScrollThumbColors			= new BlueXPThemeScrollThumbColors();
					_XPThemeListBoxRowColors			= new BlueXPThemeListBoxRowColors();
					_XPThemeMenubarColors				= new BlueXPThemeMenubarColors();
					_XPThemeMenuButtonColors			= new BlueXPThemeMenuButtonColors();
					_XPThemeMenuItemButtonColors		= new BlueXPThemeMenuItemButtonColors();
					_XPThemeMenuPopupColors				= new BlueXPThemeMenuPopupColors();
					_XPThemePopupMenuPopupColors		= new BlueXPThemePopupMenuPopupColors();
					_XPThemeToolButtonColors			= new BlueXPThemeToolButtonColors();
					_XPThemeToolSeparatorColors			= new BlueXPThemeToolSeparatorColors();
					_XPThemeRadioButtonColors			= new BlueXPThemeRadioButtonColors();
					_XPThemeCheckBoxColors				= new BlueXPThemeCheckBoxColors();
					_XPThemeLabelColors					= new BlueXPThemeLabelColors();
					_XPThemeDropDownButtonColors		= new BlueXPThemeDropDownButtonColors();
					_XPThemeTextButtonColors			= new BlueXPThemeTextButtonColors();
					_XPThemeDropDownPopupColors			= new BlueXPThemeDropDownPopupColors();
					_XPThemeControlOverlayColors		= new BlueXPThemeControlOverlayColors();
					_XPThemeTextBoxColors				= new BlueXPThemeTextBoxColors();
					_XPThemeBasicPopupColors			= new BlueXPThemeBasicPopupColors();
					_XPThemeSystemButtonColors			= new BlueXPThemeSystemButtonColors();
					_XPThemeContainerColors				= new BlueXPThemeContainerColors();
					_XPThemePanColors					= new BlueXPThemePanColors();
					_XPThemeColumnHeaderColors			= new BlueXPThemeColumnHeaderColors();
					_XPThemeColumnButtonColors			= new BlueXPThemeColumnButtonColors();
					_XPThemeColumnSplitterColors		= new BlueXPThemeColumnSplitterColors();
					_XPThemeMatrixCellColors			= new BlueXPThemeMatrixCellColors();
					_XPThemeListViewColors				= new BlueXPThemeListViewColors();
					_XPThemeListBoxColors				= new BlueXPThemeListBoxColors();
					_XPThemeDropDownListColors			= new BlueXPThemeDropDownListColors();
					_XPThemeTextBoxDropDownColors		= new BlueXPThemeTextBoxDropDownColors();
					_XPThemeContainerCellColors			= new BlueXPThemeContainerCellColors();
					_XPThemeDividerColors				= new BlueXPThemeDividerColors();
					_XPThemeTextControlColors			= new BlueXPThemeTextControlColors();
					_XPThemeTextBoxPopupColors			= new BlueXPThemeTextBoxPopupColors();
					_XPThemeToolDropDownColors			= new BlueXPThemeToolDropDownColors();

				}

			}

		}

	}

	/// <summary>
	/// All three icon-color methods give IconFade the same value, white with alpha 76 out of 255,
	/// so only IconShadow and IconDisabled vary between themes.
	/// </summary>
	private void DefaultIconColorsMetallicXPTheme() {

		_IconShadow					= Color.FromArgb(149, 149, 151);
		_IconDisabled				= Color.FromArgb(167, 167, 170);
		_IconFade					= Color.FromArgb(76, 255, 255, 255);
	}

	/// <summary>
	/// Shares its IconDisabled value with the NormalColor method; only IconShadow tells the two
	/// apart.
	/// </summary>
	private void DefaultIconColorsHomesteadXPTheme() {

		_IconShadow					= Color.FromArgb(154, 156, 146);
		_IconDisabled				= Color.FromArgb(180, 177, 163);
		_IconFade					= Color.FromArgb(76, 255, 255, 255);
	}

	/// <summary>
	/// Runs twice when ColorName is NormalColor, once in the first phase and again in that branch,
	/// with the same result both times.
	/// </summary>
	private void DefaultIconColorsNormalColorXPTheme() {

		_IconShadow					= Color.FromArgb(144, 157, 178);
		_IconDisabled				= Color.FromArgb(180, 177, 163);
		_IconFade					= Color.FromArgb(76, 255, 255, 255);
	}
	#endregion

	#region External Methods

	/// <summary>
	/// Like every scheme property below, this returns the instance the latest detection stored, or
	/// null before the first SystemColorsChange. A caller that keeps the reference keeps the old
	/// colors after a later call, because detection creates new objects instead of changing the
	/// existing ones.
	/// </summary>
	public BasicPopupColors XPThemeBasicPopupColors {

		get {

			return _XPThemeBasicPopupColors;

		}

	}

	public CheckBoxColors XPThemeCheckBoxColors {

		get {

			return _XPThemeCheckBoxColors;

		}

	}

	public ColumnHeaderColors XPThemeColumnHeaderColors {

		get {

			return _XPThemeColumnHeaderColors;

		}

	}

	public ColumnButtonColors XPThemeColumnButtonColors {

		get {

			return _XPThemeColumnButtonColors;

		}

	}

	public ColumnSplitterColors XPThemeColumnSplitterColors {

		get {

			return _XPThemeColumnSplitterColors;

		}

	}

	public ContainerColors XPThemeContainerColors {

		get {

			return _XPThemeContainerColors;

		}

	}

	public ContainerCellColors XPThemeContainerCellColors {

		get {

			return _XPThemeContainerCellColors;

		}

	}

	public ControlOverlayColors XPThemeControlOverlayColors {

		get {

			return _XPThemeControlOverlayColors;

		}

	}

	public DividerColors XPThemeDividerColors {

		get {

			return _XPThemeDividerColors;

		}

	}

	public DropDownButtonColors XPThemeDropDownButtonColors {

		get {

			return _XPThemeDropDownButtonColors;

		}

	}

	public DropDownListColors XPThemeDropDownListColors {

		get {

			return _XPThemeDropDownListColors;

		}

	}

	public DropDownPopupColors XPThemeDropDownPopupColors {

		get {

			return _XPThemeDropDownPopupColors;

		}

	}

	public LabelColors XPThemeLabelColors {

		get {

			return _XPThemeLabelColors;

		}

	}

	public ListBoxColors XPThemeListBoxColors {

		get {

			return _XPThemeListBoxColors;

		}

	}

	public ListBoxRowColors XPThemeListBoxRowColors {

		get {

			return _XPThemeListBoxRowColors;

		}

	}

	public ListViewColors XPThemeListViewColors {

		get {

			return _XPThemeListViewColors;

		}

	}

	public MatrixCellColors XPThemeMatrixCellColors {

		get {

			return _XPThemeMatrixCellColors;

		}

	}

	public MenubarColors XPThemeMenubarColors {

		get {

			return _XPThemeMenubarColors;

		}

	}

	public MenuButtonColors XPThemeMenuButtonColors {

		get {

			return _XPThemeMenuButtonColors;

		}

	}

	public MenuItemButtonColors XPThemeMenuItemButtonColors {

		get {

			return _XPThemeMenuItemButtonColors;

		}

	}

	public MenuPopupColors XPThemeMenuPopupColors {

		get {

			return _XPThemeMenuPopupColors;

		}

	}


	public PanColors XPThemePanColors {

		get {

			return _XPThemePanColors;

		}

	}

	public PopupMenuPopupColors XPThemePopupMenuPopupColors {

		get {

			return _XPThemePopupMenuPopupColors;

		}

	}

	public RadioButtonColors XPThemeRadioButtonColors {

		get {

			return _XPThemeRadioButtonColors;

		}

	}

	public ScrollBoxColors XPThemeScrollBoxColors {

		get {

			return _XPThemeScrollBoxColors;

		}

	}

	public ScrollBarColors XPThemeScrollBarColors {

		get {

			return _XPThemeScrollBarColors;

		}

	}

	public ScrollButtonColors XPThemeScrollButtonColors {

		get {

			return _XPThemeScrollButtonColors;

		}

	}

	public ScrollThumbColors XPThemeScrollThumbColors {

		get {

			return _XPThemeScrollThumbColors;

		}

	}

	public SystemButtonColors XPThemeSystemButtonColors {

		get {

			return _XPThemeSystemButtonColors;

		}

	}

	public TextBoxColors XPThemeTextBoxColors {

		get {

			return _XPThemeTextBoxColors;

		}

	}

	public TextBoxDropDownColors XPThemeTextBoxDropDownColors {

		get {

			return _XPThemeTextBoxDropDownColors;

		}

	}

	public TextBoxPopupColors XPThemeTextBoxPopupColors {

		get {

			return _XPThemeTextBoxPopupColors;

		}

	}

	public TextButtonColors XPThemeTextButtonColors {

		get {

			return _XPThemeTextButtonColors;

		}

	}

	public TextControlColors XPThemeTextControlColors {

		get {

			return _XPThemeTextControlColors;

		}

	}

	public ToolButtonColors XPThemeToolButtonColors {

		get {

			return _XPThemeToolButtonColors;

		}

	}

		public ToolDropDownColors XPThemeToolDropDownColors {

		get {

			return _XPThemeToolDropDownColors;

		}

	}

		public ToolSeparatorColors XPThemeToolSeparatorColors {

		get {

			return _XPThemeToolSeparatorColors;

		}

	}

		/// <summary>
		/// The only member that runs DetectThemeSettings. It must run once before any scheme
		/// property returns a non-null value, and each further call rebuilds every scheme and icon
		/// color from the registry.
		/// </summary>
		public void SystemColorsChange() {

			DetectThemeSettings();
		}

	#endregion

	#region Helper Methods

	#region Class Initializers

	/// <summary>
	/// Leaves all scheme fields null and the icon colors empty; detection happens only through
	/// SystemColorsChange.
	/// </summary>
	public TackleBoxColors() {

	}

	#endregion

	#endregion

	#region TackleBox Attributes

		/// <summary>
		/// Read-only, with no code changing the backing field, so this always yields true.
		/// </summary>
		public bool ShowPopupShadows {

			get {

				return _ShowPopupShadows;
			}
		}

		/// <summary>
		/// IconShadow, IconDisabled and IconFade return Color.Empty until a detection has set them.
		/// </summary>
		public Color IconShadow {

			get {

				return _IconShadow;
			}
		}

		public Color IconDisabled {

			get {

				return _IconDisabled;
			}
		}

		public Color IconFade {

			get {

				return _IconFade;
			}
		
		}

	#endregion
	}
}
