using System.Drawing;

namespace quavono {
	/// <summary>
	/// TextButtonColors for the Metallic XP theme.
	/// </summary>
	public class MetallicXPThemeTextButtonColors : TextButtonColors {
		/// <summary>
		/// Default MetallicXPThemeTextButtonColors constructor.
		/// </summary>
		public MetallicXPThemeTextButtonColors() : base() {
			// Metallic theme: the hot border equals the normal border, so hovering changes only
			// the fill.
			Fill            =  Color.FromArgb(229, 228, 232);    // XP ThreeD Face
			Text            =  Color.Black;											 // XP ControlText
			Border          =  Color.FromArgb(169, 171, 181);    // XP ThreeD Shadow
			HotFill         =  Color.FromArgb(199, 199, 202);    // XP matching
			HotText         =  Color.Black;											 // XP ControlText
			HotBorder       =  Color.FromArgb(169, 171, 181);    // XP ThreeD Shadow
			DownFill        =  Color.FromArgb(210, 211, 216);    // XP gradient, dark
			DownText        =  Color.Black;											 // XP ControlText
			DownBorder      =  Color.FromArgb(178, 180, 191);    // XP gradient, middle
			SelectedFill    =  Color.FromArgb(234, 235, 237);    // XP Tab
			SelectedText    =  Color.Black;											 // XP ControlText
			SelectedBorder  =  Color.FromArgb(169, 171, 181);    // XP ThreeD Shadow
			// Locked reuses the down colors, so a locked button looks pressed.
			LockedFill      =  Color.FromArgb(210, 211, 216);    // XP gradient, dark
			LockedBorder    =  Color.FromArgb(178, 180, 191);    // XP gradient, middle
			LockedText      =  Color.Black;											 // XP ControlText
			DisabledFill    =  Color.FromArgb(229, 228, 232);    // XP ThreeD Face
			// Disabled text uses a plain mid-grey instead of the border color.
			DisabledText    =  Color.FromArgb(128, 128, 128);
			DisabledBorder  =  Color.FromArgb(169, 171, 181);    // XP ThreeD Shadow
			Focus           =  Color.Black;											 // XP ControlText
		}
  }
}
