using System.Windows.Forms;
using System.Drawing;

namespace quavono {
	/// <summary>
	/// Brushes used to paint a TextBoxPopup.
	/// </summary>
	public class TextBoxPopupBrushes {
		private TextBoxPopupColors _Colors;

		/// <summary>
		/// Default TextBoxPopupBrushes constructor.
		/// </summary>
		/// <param name="aTextBoxPopupColors">TextBoxPopupColors to draw brushes with.</param>
		public TextBoxPopupBrushes(TextBoxPopupColors aTextBoxPopupColors) {
			_Colors = aTextBoxPopupColors;
		}

		/// <summary>
		/// Fill brush.
		/// </summary>
		public Brush Fill {
			// A new brush is made on every get, so every read allocates a new brush.
			get { return new SolidBrush(_Colors.Fill); }
		}

		/// <summary>
		/// Error fill brush.
		/// </summary>
		public Brush ErrorFill {
			get { return new SolidBrush(_Colors.ErrorFill); }
		}
	}
}
