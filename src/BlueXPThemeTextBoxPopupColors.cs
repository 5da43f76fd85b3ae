using System.Drawing;

namespace quavono {
	/// <summary>
	/// TextBoxPopupColors for the Blue XP theme.
	/// </summary>
	public class BlueXPThemeTextBoxPopupColors : TextBoxPopupColors {
		/// <summary>
		/// Default BlueXPThemeTextBoxPopupColors constructor.
		/// </summary>
		public BlueXPThemeTextBoxPopupColors() : base() {
			// Normal and error fills are the same color here, so in this theme an error shows only
			// through the red border.
			Fill          =  Color.FromArgb(236, 233, 216);    // XP ThreeD Face
      ErrorFill     =  Color.FromArgb(236, 233, 216);    // XP ThreeD Face
			Border        =  Color.FromArgb(138, 134, 122);    // XP ThreeD Border
      ErrorBorder   =  Color.Red;
		}
  }   
}
