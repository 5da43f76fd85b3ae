using System.Drawing;

namespace quavono {
	/// <summary>
	/// TextButtonColors for the Blue XP theme.
	/// </summary>
	public class BlueXPThemeTextButtonColors : TextButtonColors {
		/// <summary>
		/// Default BlueXPThemeTextButtonColors constructor.
		/// </summary>
		public BlueXPThemeTextButtonColors() : base() {
			// Blue theme: the hot, down, selected and locked states share one blue border; the
			// fills tell those states apart.
			Fill            =  Color.FromArgb(236, 233, 216);		 // XP ThreeD Face
			Text            =  Color.Black;											 // XP ControlText
			Border          =  Color.FromArgb(197, 194, 184);    // XP ThreeD Shadow
			HotFill         =  Color.FromArgb(193, 210, 238);    // XP InactiveCaption
			HotText         =  Color.Navy;											 // XP ControlText
			HotBorder       =  Color.FromArgb( 49, 106, 197);    // XP gradient, middle
			DownFill        =  Color.FromArgb(152, 181, 226);    // XP gradient, dark
			DownText        =  Color.Navy;											 // XP ControlText
			DownBorder      =  Color.FromArgb( 49, 106, 197);    // XP gradient, middle
			SelectedFill    =  Color.FromArgb(225, 230, 232);    // XP Tab
			SelectedText    =  Color.Navy;											 // XP ControlText
			SelectedBorder  =  Color.FromArgb( 49, 106, 197);    // XP gradient, middle
			// Locked uses the same fill and border as down, so a locked button looks pressed.
			LockedFill      =  Color.FromArgb(152, 181, 226);    // XP gradient, dark
			LockedBorder    =  Color.FromArgb( 49, 106, 197);    // XP gradient, middle
			LockedText      =  Color.Navy;											 // XP ControlText
			DisabledFill    =  Color.FromArgb(236, 233, 216);    // XP ThreeD Face
			// Disabled text uses the same shadow color as the border, so disabled text fades into
			// the button's frame.
			DisabledText    =  Color.FromArgb(197, 194, 184);    // XP ThreeD Shadow
			DisabledBorder  =  Color.FromArgb(197, 194, 184);    // XP ThreeD Shadow
			Focus           =  Color.Black;											 // XP ControlText
		}
  }
}
