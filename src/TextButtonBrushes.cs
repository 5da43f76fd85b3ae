using System.Windows.Forms;
using System.Drawing;

namespace quavono {
	/// <summary>
	/// Brushes used to paint a TextButton.
	/// </summary>
	public class TextButtonBrushes {
		private TextButtonColors _Colors;

		/// <summary>
		/// Default TextButtonBrushes constructor.
		/// </summary>
		/// <param name="aTextButtonColors">TextButtonColors to draw with.</param>
		public TextButtonBrushes(TextButtonColors aTextButtonColors) {
			_Colors = aTextButtonColors;
		}

		/// <summary>
		/// Fill brush.
		/// </summary>
		public Brush Fill {
			// Every property returns a new SolidBrush built from the current color, so each read
			// allocates a new brush.
			get { return new SolidBrush(_Colors.Fill); }
		}
		/// <summary>
		/// HotFill brush.
		/// </summary>
		public Brush HotFill {
			get { return new SolidBrush(_Colors.HotFill); }
		}
		/// <summary>
		/// DisabledFill brush.
		/// </summary>
		public Brush DisabledFill {
			get { return new SolidBrush(_Colors.DisabledFill); }
		}
		/// <summary>
		/// DownFill brush.
		/// </summary>
		public Brush DownFill {
			get { return new SolidBrush(_Colors.DownFill); }
		}
		/// <summary>
		/// SelectedFill brush.
		/// </summary>
		public Brush SelectedFill {
			get { return new SolidBrush(_Colors.SelectedFill); }
		}
		/// <summary>
		/// LockedFill brush.
		/// </summary>
		public Brush LockedFill {
			get { return new SolidBrush(_Colors.LockedFill); }
		}

		/// <summary>
		/// Text brush.
		/// </summary>
		public Brush Text {
			get { return new SolidBrush(_Colors.Text); }
		}
		/// <summary>
		/// HotText brush.
		/// </summary>
		public Brush HotText {
			get { return new SolidBrush(_Colors.HotText); }
		}
		/// <summary>
		/// DisabledText brush.
		/// </summary>
		public Brush DisabledText {
			get { return new SolidBrush(_Colors.DisabledText); }
		}
		/// <summary>
		/// DownText brush.
		/// </summary>
		public Brush DownText {
			get { return new SolidBrush(_Colors.DownText); }
		}
		/// <summary>
		/// SelectedText brush.
		/// </summary>
		public Brush SelectedText {
			get { return new SolidBrush(_Colors.SelectedText); }
		}
		/// <summary>
		/// LockedText brush.
		/// </summary>
		public Brush LockedText {
			get { return new SolidBrush(_Colors.LockedText); }
		}
	}
}
