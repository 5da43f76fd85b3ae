namespace quavono
{
	/// <summary>
	/// A modal form that is used as a popup DialogBox or MessageBox.
	/// </summary>
	public class Dialog : Form
	{
		/// <summary>
		/// The border style and box settings come before ResyncBounds, because a fixed dialog
		/// border changes the client area that it measures.
		/// </summary>
		public Dialog()
		{
			// set windows form border style for dialog
			( (System.Windows.Forms.Form) this.WindowsForm ).FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			( (System.Windows.Forms.Form) this.WindowsForm ).MaximizeBox = false;
			( (System.Windows.Forms.Form) this.WindowsForm ).MinimizeBox = false;

			// do the control system resizing before the form loads so other classes can see the client area size in the load event and constructor
			this.FormAdapter.ResyncBounds();
			this.FormAdapter.Initialize();

			// enable the FocusRing
			this.FocusRing.Enabled = true;
		}

		/// <summary>
		/// Display the Form as a modal dialog box.
		/// This function blocks until the dialog box returns.
		/// </summary>
		/// <returns>Returns the DialogResult property value. </returns>
		public System.Windows.Forms.DialogResult ShowDialog()
		{
			// Blocks until the dialog closes; then returns its DialogResult.
			return WindowsForm.ShowDialog();
		}

		/// <summary>
		/// Returns or sets the result of the dialog.
		/// </summary>
		public System.Windows.Forms.DialogResult DialogResult
		{
			get
			{
				return WindowsForm.DialogResult;
			}
			set
			{
				// the MessageBox needs to set the resulkt and close the form
				WindowsForm.DialogResult = value;
			}
		}
	}
}
