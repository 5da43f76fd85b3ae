using System.Drawing;

namespace quavono {
	/// <summary>
	/// TextBoxPopupColors for the Metallic XP theme.
	/// </summary>
	public class MetallicXPThemeTextBoxPopupColors : TextBoxPopupColors {
		/// <summary>
		/// Default MetallicXPThemeTextBoxPopupColors constructor.
		/// </summary>
		public MetallicXPThemeTextBoxPopupColors() : base() {
			// The fill stays the same on error; only the border turns red.
			Fill          =  Color.FromArgb(251, 250, 251);     // XP Window
			ErrorFill     =  Color.FromArgb(251, 250, 251);     // XP Window
			Border        =  Color.FromArgb(197, 194, 184);     // XP ThreeD Border
      ErrorBorder   =  Color.Red;
		}
  }
}
