using System.Windows.Forms;
using System.Drawing;

namespace quavono {
	/// <summary>
	/// TextControlPainter for TextBoxDropDown.
	/// Adds mutliple text styles based on the state of parent TextBoxDropDown.
	/// </summary>
	public class TextBoxDropDownTextControlPainter : TextControlPainter {
		private TextBoxDropDown _TextBoxDropDown;

		private TextBoxDropDownColors _Colors;
		private TextBoxDropDownBrushes _Brushes;

		/// <summary>
		/// Default TextBoxDropDownTextControlPainter constructor.
		/// </summary>
		/// <param name="aTextBoxDropDown">TextBoxDropDown to paint the text for.</param>
		public TextBoxDropDownTextControlPainter(TextBoxDropDown aTextBoxDropDown) {
			// Only the control is kept here; colors and brushes stay unset until Prepare runs.
			_TextBoxDropDown = aTextBoxDropDown;      
    }
		
		/// <summary>
		/// Picks the text brush from the current state; the order of the checks sets which state
		/// takes priority.
		/// </summary>
		private Brush SelectTextBoxDropDownTextBrush() {
			Brush lTextBoxDropDownTextBrush = null;

			// The first match wins, so hot-selected must be tested before hot and selected, and
			// disabled-selected before selected.
			if(IsHotSelected  &&  _Colors.ShowHotSelectedText) {
        lTextBoxDropDownTextBrush =  _Brushes.HotSelectedText;
      }
			else if(IsHot  &&  _Colors.ShowHotText) {
        lTextBoxDropDownTextBrush =  _Brushes.HotText;
      }
			else if(IsDisabledSelected  &&  _Colors.ShowDisabledSelectedText) {
        lTextBoxDropDownTextBrush =  _Brushes.DisabledSelectedText;
      }
			else if(IsSelected  &&  _Colors.ShowSelectedText) {
        lTextBoxDropDownTextBrush =  _Brushes.SelectedText;
      }
			else if(IsEnabled  &&  _Colors.ShowText) {
        lTextBoxDropDownTextBrush =  _Brushes.Text;
      }
			else if(IsDisabled  &&  _Colors.ShowDisabledText) {
        lTextBoxDropDownTextBrush =  _Brushes.DisabledText;
      }
		
      return lTextBoxDropDownTextBrush;
		}

		/// <summary>
		/// Prepares for paint. Not meant to be called by anything but TextControl.
		/// </summary>
		/// <param name="aGraphics">Graphics to paint text on.</param>
		/// <param name="aControl">Control to be painted.</param>
		public override void Prepare(Graphics aGraphics, Control aControl) {
			// The base Prepare runs first so the base painter is set up before TextBrush is
			// assigned.
			base.Prepare(aGraphics, aControl);
			
			// Colors are read again on every Prepare, so a changed color set takes effect on the
			// next paint.
			_Colors = _TextBoxDropDown.Colors;
			// A new brush set is built on each Prepare, so its brushes follow the colors read just
			// above.
			_Brushes = new TextBoxDropDownBrushes(_Colors);

      TextBrush =  SelectTextBoxDropDownTextBrush();
		}

		/// <summary>
		/// TextBoxDropDown is enabled.
		/// </summary>
		public bool IsEnabled {
			get { return _TextBoxDropDown.ParentEnabled; }
		}

		/// <summary>
		/// TextBoxDropDown is not enabled.
		/// </summary>
		public bool IsDisabled {
			get { return !_TextBoxDropDown.ParentEnabled; }
		}
		
		/// <summary>
		/// TextBoxDropDown is selected and not enabled.
		/// </summary>
		public bool IsDisabledSelected {
			// Both this and IsHotSelected are built from the simpler states, so their results
			// follow any change to those.
			get { return IsDisabled  &&  IsSelected; }
		}

		/// <summary>
		/// TextBoxDropDown is selected and under the cursor.
		/// </summary>
		public bool IsHotSelected {
			get { return IsHot  &&  IsSelected; }
		}

		/// <summary>
		/// Cursor is over TextBoxDropDown but mouse button is not clicked.
		/// </summary>
		public bool IsHot {
			get { return _TextBoxDropDown.Controller.TextBox.IsHot; }
		}
		
		/// <summary>
		/// TextBoxDropDown is using the keyboard.
		/// </summary>
		public bool IsFocused {
			get { return _TextBoxDropDown.Focuser.Focused; }
		}

		/// <summary>
		/// TextBoxDropDown is selected.
		/// </summary>
		public bool IsSelected {
			get { return _TextBoxDropDown.Controller.SelectedComplete; }
		}
		
		/// <summary>
		/// TextBoxDropDown dropdown popup is visible.
		/// </summary>
		public bool IsDisplayed {
			get { return _TextBoxDropDown.Controller.IsDisplayed; }
		}

	}
}
