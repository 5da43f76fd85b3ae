/*
 * Matches a candidate text, passed by reference, against the list rows. When the selected row
 * changes and auto-complete is on, the candidate is replaced with the row's full text, so the
 * caller receives the completed text. Unlike the text bot, it does not copy the control's text
 * first, and it raises no TextChanged.
 */
namespace quavono
{	
	public class TextBoxDropDownValidateBot : TextBoxDropDownBot
	{		
		private void AutoComplete(ref string aText)
		{			
			string tText = TextBoxDropDown.SelectionModel.SelectedText;
			
			if (tText != string.Empty)
			{			
				string tOldText = aText;
				
				TextBoxDropDown.Text = tText;
				TextBox.Text = tText;

				if (tOldText.Length < tText.Length)
				{
					TextBox.Controller.WindowsTextBox.SelectionStart = tOldText.Length;
					TextBox.Controller.WindowsTextBox.SelectionLength = tText.Length - tOldText.Length;
				}
				
				// The text is written back only when the selection model has non-empty text;
				// otherwise the caller's text is left as it was passed.
				aText = tText;
			}
		}
		
		private void SelectMatchingRow(string aText)
		{
			ListBox.ParentCalibrating = true;

			ListBoxRow tMatch = ListBox.Controller.SelectionModel.MainRow;
			
			// The search is skipped when the main row already has exactly this text. When no row
			// starts with the text, the selection is cleared.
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




		/// <summary>
		/// Not used in this bot.
		/// </summary>
		protected override void Calibrate()
		{			
		}




		public void Go(TextBoxDropDownController aController, ref string aText)
		{
			Go(aController);

			TextBoxDropDown.PaintDeck.StartCacheMode();

			TextBox.Controller.ParentCalibrating = true;
			ListBox.ParentCalibrating = true;

			object tOldSelectedData = ListBox.SelectionModel.SelectedData;
			SelectMatchingRow(aText);

			if (ListBox.SelectionModel.SelectedData != tOldSelectedData)
			{
				if (TextBoxDropDown.AutoComplete)
				{
					AutoComplete(ref aText);
				}

				if (DropDownPopup.IsDisplayed)
				{
					DropDownPopup.Refresh();
				}
			}

			ListBox.ParentCalibrating = false;
			TextBox.Controller.ParentCalibrating = false;

			TextBoxDropDown.PaintDeck.EndCacheMode();
		}
	}
}
