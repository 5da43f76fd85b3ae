/*
 * Re-lays out the control after a list model is set. When nothing is selected, the first row is
 * selected and its text becomes the control's text. The list width and height are then recomputed,
 * and the popup takes the list width when AutoWidthPopup is on. The vertical offset, popup and
 * shadow are updated last, and while editing the shadow stays hidden through the whole
 * recalculation.
 */
namespace quavono
{	
	public class TextBoxDropDownSetModelBot : TextBoxDropDownBot
	{
		private void AdjustPopupVerticalOffset()
		{
			DropDownPopupBoundsRefresher.Enabled = false;

			if (DropDownPopup.Bounds.Width <= TextBoxDropDown.Bounds.Width)
			{				
				DropDownPopup.VerticalOffset = 1;
			}
			else
			{
				DropDownPopup.VerticalOffset = 0;
			}

			DropDownPopupBoundsRefresher.Enabled = true;
		}

		private void AdjustShadow()
		{			
			if (DropDownPopup.IsDisplayed && DropDownPopup.Bounds.Width == TextBoxDropDown.Bounds.Width)
			{
				Shadow.BottomRightVisible = false;
			}
			else
			{
				Shadow.BottomRightVisible = true;
			}

			Shadow.Bounds.Width = TextBoxDropDown.Bounds.Size.Width;		
		}

		/// <summary>
		/// With a visible vertical scrollbar, the list grows only by the amount the drop-down
		/// button is wider than the scrollbar; for example, 17 against 16 adds 1. Without a
		/// scrollbar, the list grows by the full button width.
		/// </summary>
		private void AdjustWidthForWidestText()
		{			
			int tAddition = 0;

			if (ListBox.ScrollBox.VerticalScrollBar.Visible)
			{				
				if (TackleBox.Sizes.DropDownButtonWidth > ListBox.ScrollBox.Style.ScrollBarThickness)
				{
					tAddition = TackleBox.Sizes.DropDownButtonWidth - ListBox.ScrollBox.Style.ScrollBarThickness;
				}				
			}
			else
			{
				tAddition = TackleBox.Sizes.DropDownButtonWidth;
			}

			if (tAddition > 0)
			{
				ListBox.Bounds.Width += tAddition;
			}
		}

		private void CalculatePopupHeight()
		{
			if (ListBox != null)
			{
				DropDownPopupBoundsRefresher.Enabled = false;

				if (ListBox.Model != null)
				{
					int tCount = ListBox.Model.GetData().Count;

					if (tCount > TextBoxDropDown.DropDownCount)
					{
						tCount = TextBoxDropDown.DropDownCount;
					}
					else
					{
						if (tCount == 0)
						{
							tCount = 1;
						}
					}

					ListBox.Bounds.Height = tCount * ListBox.RowHeight;
				}
				else
				{
					ListBox.Bounds.Height = ListBox.RowHeight;
				}

				DropDownPopup.Bounds.Height = ListBox.Bounds.Height + 2;
				DropDownPopupBoundsRefresher.Enabled = true;
			}
		}

		private void CalculateWidth()
		{
			ListBox.ParentCalibrating = true;		

			// The width left after AutoWidth is switched on and straight off is the width the
			// branches below compare and adjust.
			ListBox.AutoWidth = true;
			ListBox.AutoWidth = false;

			if (TextBoxDropDown.AutoSize.Width)
			{
				// For an auto-width control, a list no wider than the minimum makes the control
				// exactly the minimum width and the list 2 narrower; for example, a 150 list under
				// a 190 minimum gives 190 and 188. A wider list is widened for the button, and the
				// control becomes 2 wider than the list.
				if (ListBox.Bounds.Width <= TextBoxDropDown.AutoSize.MinimumWidth)
				{
					TextBoxDropDown.Bounds.Width = TextBoxDropDown.AutoSize.MinimumWidth;
					ListBox.Bounds.Width = TextBoxDropDown.Bounds.Width - 2;
				}
				else
				{
					AdjustWidthForWidestText();
					TextBoxDropDown.Bounds.Width = ListBox.Bounds.Width + 2;
				}

				// The lens spans the control, and the text box takes all of the width except the
				// button's, with the button placed at the text box's right edge.
				DropDownLens.Bounds.Width = TextBoxDropDown.Bounds.Width;
				TextBox.Bounds.Width = TextBoxDropDown.Bounds.Width - DropDownButton.Bounds.Width;
				DropDownButton.Bounds.Left = TextBox.Bounds.Right;
			}			
			else if (!TextBoxDropDown.AutoWidthPopup)
			{				
				ListBox.Bounds.Width = TextBoxDropDown.Bounds.Width - 2;
			}
			else
			{
				// With AutoWidthPopup on, only a list at or below the minimum width is stretched
				// to the control. A wider list keeps its width, so the popup set from it can be
				// wider than the control.
				if (ListBox.Bounds.Width <= TextBoxDropDown.AutoSize.MinimumWidth)
				{
					ListBox.Bounds.Width = TextBoxDropDown.Bounds.Width - 2;
				}
			}			

			ListBox.ParentCalibrating = false;
		}

		private void SetPopupWidth()
		{
			DropDownPopupBoundsRefresher.Enabled = false;
			DropDownPopup.Bounds.Width = ListBox.Bounds.Width + 2;
			DropDownPopupBoundsRefresher.Enabled = true;
		}




		protected override void Calibrate()
		{			
			TextBoxDropDown.PaintDeck?.StartCacheMode();

			if (!ListBox.SelectionModel.HasSelection && ListBox.Controller.Rows.Count > 0)
			{
				ListBox.SelectionModel.SelectedData = ListBox.Controller.Rows[0].Data;
			}

			if (ListBox.SelectionModel.HasSelection)
			{
				TextBoxDropDown.Text = ListBox.Controller.SelectionModel.MainRow.Text;
				TextBox.Text = TextBoxDropDown.Text;
			}

			if (TextBox.Editing)
			{
				Shadow.Hide();
			}

			CalculateWidth();
			CalculatePopupHeight();

			if (TextBoxDropDown.AutoWidthPopup)
			{
				SetPopupWidth();
			}

			AdjustPopupVerticalOffset();

			if (DropDownPopup.IsDisplayed)
			{
				DropDownPopup.Refresh();
			}

			if (TextBox.Editing)
			{	
				AdjustShadow();
				Shadow.Show();
			}

			TextBoxDropDown.Refresh();

			TextBoxDropDown.PaintDeck?.EndCacheMode();
		}
	}
}
