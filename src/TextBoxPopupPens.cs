using System.Windows.Forms;
using System.Drawing;

namespace quavono {
	/// <summary>
	/// Pens used to paint a TextBoxPopup.
	/// </summary>
	public class TextBoxPopupPens {
		private TextBoxPopupColors _Colors;

		/// <summary>
		/// Default TextBoxPopupPens constructor.
		/// </summary>
		/// <param name="aTextBoxPopupColors">TextBoxPopupColors to draw pens with.</param>
		public TextBoxPopupPens(TextBoxPopupColors aTextBoxPopupColors) {
			_Colors = aTextBoxPopupColors;
		}

		/// <summary>
		/// Border pen.
		/// </summary>
		public Pen Border {
			// A new pen is made on every get, so every read allocates a new pen.
			get {return new Pen(_Colors.Border);}
		}

		/// <summary>
		/// Error border pen.
		/// </summary>
		public Pen ErrorBorder {
			get {return new Pen(_Colors.ErrorBorder);}
		}
	}
}
