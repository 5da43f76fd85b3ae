using System.Drawing;

namespace quavono {
	/// <summary>
	/// TextButtonColors for the Homestead XP theme.
	/// </summary>
	public class HomesteadXPThemeTextButtonColors : TextButtonColors {
		/// <summary>
		/// Default HomesteadXPThemeTextButtonColors constructor.
		/// </summary>
		public HomesteadXPThemeTextButtonColors() : base() {
			// Homestead theme: the text stays black in every state except disabled, so the states
			// differ only in fill and border.
			Fill            =  Color.FromArgb(236, 233, 216);    // XP ThreeD Face
			Text            =  Color.Black;											 // XP ControlText
			Border          =  Color.FromArgb(197, 194, 184);    // XP ThreeD Shadow
			HotFill         =  Color.FromArgb(206, 209, 195);    // XP gradient, Olive green
			HotText         =  Color.Black;											 // XP ControlText
			HotBorder       =  Color.FromArgb(147, 160, 112);    // XP gradient, Olive green
			DownFill        =  Color.FromArgb(201, 208, 184);    // XP gradient, Silver
			DownText        =  Color.Black;											 // XP ControlText
			DownBorder      =  Color.FromArgb(147, 160, 112);    // XP gradient, Olive green
			SelectedFill    =  Color.FromArgb(234, 235, 223);    // XP gradient, Gold
			SelectedText    =  Color.Black;											 // XP ControlText
			SelectedBorder  =  Color.FromArgb(147, 160, 112);    // XP gradient, Olive green
			// Locked reuses the down fill and border, so a locked button looks pressed.
			LockedFill      =  Color.FromArgb(201, 208, 184);    // XP gradient, Silver
			LockedBorder    =  Color.FromArgb(147, 160, 112);    // XP gradient, Olive green
			LockedText      =  Color.Black;											 // XP ControlText
			DisabledFill    =  Color.FromArgb(236, 233, 216);    // XP ThreeD Face
			DisabledText    =  Color.FromArgb(197, 194, 184);    // XP ThreeD Shadow
			DisabledBorder  =  Color.FromArgb(197, 194, 184);    // XP ThreeD Shadow
			Focus           =  Color.Black;											 // XP ControlText
		}
  }
}
