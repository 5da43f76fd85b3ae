/*
 * Pushes the control's text into the inner text box and selects the first list row whose text
 * starts with it. When that changes the selection, it auto-completes the text and refreshes a
 * displayed popup, and it raises TextChanged at the end.
 */
namespace quavono
{	
	public class TextBoxDropDownTextBot : TextBoxDropDownBot
	{		
		private void AutoComplete()
		{			
			string tText = TextBoxDropDown.SelectionModel.SelectedText;
			
			if (tText != string.Empty)
			{			
				string tOldText = TextBox.Text;
				
				TextBoxDropDown.Text = tText;
				TextBox.Text = tText;

				// For example, typing "ap" with "apple" matched selects 3 characters from position
				// 2, so further typing replaces the completed part.
				if (tOldText.Length < tText.Length)
				{
					TextBox.Controller.WindowsTextBox.SelectionStart = tOldText.Length;
					TextBox.Controller.WindowsTextBox.SelectionLength = tText.Length - tOldText.Length;
				}
			}
		}
		
		private void SelectMatchingRow(string aText)
		{
			ListBox.ParentCalibrating = true;

			ListBoxRow tMatch = ListBox.Controller.SelectionModel.MainRow;
			
			// A search runs only when the main row's text differs from the given text. When no row
			// matches, the selection is cleared.
			if (tMatch == null || (tMatch != null && tMatch.Text != aText))
			{
				tMatch = ListBox.Controller.Rows.FindStartsWith(aText);

				if (tMatch != null)
				{
					if (ListBox.SelectionModel.SelectedData != tMatch.Data)
					{
						ListBox.SelectionModel.SelectedData = tMatch.Data;
						ListBox.ScrollUntilRowVisible(tMatch.Index);
					}
				}
				else
				{
					if (ListBox.SelectionModel.SelectedData != null)
					{
						ListBox.SelectionModel.SelectedData = null;
					}
				}
			}

			ListBox.ParentCalibrating = false;
		}




		protected override void Calibrate()
		{
			TextBoxDropDown.PaintDeck?.StartCacheMode();

			TextBox.Controller.ParentCalibrating = true;

			TextBox.Text = TextBoxDropDown.Text;

			object tOldSelectedData = ListBox.SelectionModel.SelectedData;
			SelectMatchingRow(TextBox.Text);

			// Completion needs a changed selection, so after a backspace that still matches the
			// same row, the shorter text stays as typed.
			if (ListBox.SelectionModel.SelectedData != tOldSelectedData)
			{
				if (TextBoxDropDown.AutoComplete)
				{
					AutoComplete();
				}

				if (DropDownPopup.IsDisplayed)
				{
					DropDownPopup.Refresh();
				}
			}

			TextBox.Controller.ParentCalibrating = false;

			TextBoxDropDown.PaintDeck?.EndCacheMode();

			Controller.TriggerTextChanged();
		}
	}
}
