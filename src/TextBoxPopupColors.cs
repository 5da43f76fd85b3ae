using System.Windows.Forms;
using System.Drawing;

namespace quavono {
	/// <summary>
	/// Colors used to paint a TextBoxPopup.
	/// </summary>
	public class TextBoxPopupColors : ControlColors {
		private NormalPlusErrorColorState _Fill;
		private NormalPlusErrorColorState _Border;

		/// <summary>
		/// Default TextBoxPopupColors constructor.
		/// </summary>
		public TextBoxPopupColors() {
			_Fill   =  new NormalPlusErrorColorState();
			_Border =  new NormalPlusErrorColorState();

			// The error colors start hidden, so a popup shows no error fill or error border until
			// ShowErrorFill or ShowErrorBorder is set.
			_Fill.ShowError      =   false;
			_Border.ShowError    =   false;
		}

		/// <summary>
		/// Copies color states from another TextBoxPopupColors into this.
		/// </summary>
		protected override void InternalCopy(ControlColors aControlColors) {
			// The cast throws an InvalidCastException when the source is a different ControlColors
			// type, so copies must be between TextBoxPopupColors.
			TextBoxPopupColors lTextBoxPopupColors =  (TextBoxPopupColors)aControlColors;

			_Fill.Copy(lTextBoxPopupColors._Fill);
			_Border.Copy(lTextBoxPopupColors._Border);
		}

		/// <summary>
		/// Border fill color.
		/// </summary>
		public Color Fill {
			get { return _Fill.Normal; }
			// Each setter raises TriggerChanged so that listeners can react to the new color.
			set { _Fill.Normal = value; TriggerChanged(); }
		}

		/// <summary>
		/// Border fill color on Error.
		/// </summary>
		public Color ErrorFill {
			get { return _Fill.Error; }
			set { _Fill.Error = value; TriggerChanged(); }
		}
		
		/// <summary>
		/// Show border fill color.
		/// </summary>
		public bool ShowFill {
			get { return _Fill.ShowNormal; }
			set { _Fill.ShowNormal = value; TriggerChanged(); }
		}
		
		/// <summary>
		/// Show border fill color on Error.
		/// </summary>
		public bool ShowErrorFill {
			get { return _Fill.ShowError; }
			set { _Fill.ShowError = value; TriggerChanged(); }
		}
		
		/// <summary>
		/// Border color.
		/// </summary>
		public Color Border {
			get { return _Border.Normal; }
			set { _Border.Normal = value; TriggerChanged(); }
		}

		/// <summary>
		/// Border color on Error.
		/// </summary>
		public Color ErrorBorder {
			get { return _Border.Error; }
			set { _Border.Error = value; TriggerChanged(); }
		}
		
		/// <summary>
		/// Show border color.
		/// </summary>
		public bool ShowBorder {
			get { return _Border.ShowNormal; }
			set { _Border.ShowNormal = value; TriggerChanged(); }
		}
		
		/// <summary>
		/// Show border color on Error.
		/// </summary>
		public bool ShowErrorBorder {
			get { return _Border.ShowError; }
			set { _Border.ShowError = value; TriggerChanged(); }
		}
	}
}
