using System.Drawing;

namespace quavono {
	/// <summary>
	/// TextBoxPopupColors for the Homestead XP theme.
	/// </summary>
	public class HomesteadXPThemeTextBoxPopupColors : TextBoxPopupColors {
		/// <summary>
		/// Default HomesteadXPThemeTextBoxPopupColors constructor.
		/// </summary>
		public HomesteadXPThemeTextBoxPopupColors() : base() {
			// Fill equals ErrorFill, so in this theme errors show only through the red border.
			Fill          =  Color.FromArgb(236, 233, 216);    // XP ThreeD Face
			ErrorFill     =  Color.FromArgb(236, 233, 216);    // XP ThreeD Face
			Border        =  Color.FromArgb(138, 134, 122);		 // XP ThreeD Border
			ErrorBorder   =  Color.Red;
		}
  }
}
