/*
 * Sizes a text box drop-down to the width of its widest list entry, with a minimum width. It lays
 * out the lens, text box and button inside that width and gives the popup the same width.
 * Calibrate runs only when width auto-sizing is on, and it hides and restores the editing shadow
 * around the change.
 */
using System;

namespace quavono
{
    public class TextBoxDropDownAutoWidthBot : TextBoxDropDownBot
    {
        #region Action Handlers

        /// <summary>
        /// Example with a minimum of 100: a measured list width of 80 gives a drop-down of 100 and
        /// a list of 98. A width of 150 gives a drop-down of 152 before AdjustWidthForWidestText
        /// adds its modifier. The text box then gets the drop-down width minus the button width,
        /// and the button is placed at the text box's right edge.
        /// </summary>
        private void CalculateWidth()
        {
            TextBoxDropDownBoundsRefresher.Enabled = false;
            this.ListBox.ParentCalibrating = true;

            this.ListBox.AutoWidth = true; // gives us the widest text
            this.ListBox.AutoWidth = false;

            if (this.ListBox.Bounds.Width <= this.TextBoxDropDown.AutoSize.MinimumWidth)
            {
                TextBoxDropDown.Bounds.Width = TextBoxDropDown.AutoSize.MinimumWidth;
                ListBox.Bounds.Width = this.TextBoxDropDown.Bounds.Width - 2;
            }
            else
            {
                this.TextBoxDropDown.Bounds.Width = this.ListBox.Bounds.Width + 2; // +2 for the border

                this.AdjustWidthForWidestText();
            }



            this.DropDownLens.Bounds.Width = this.TextBoxDropDown.Bounds.Width;
            this.TextBox.Bounds.Width = this.TextBoxDropDown.Bounds.Width - this.DropDownButton.Bounds.Width;
            this.DropDownButton.Bounds.Left = this.TextBox.Bounds.Right;


            this.ListBox.ParentCalibrating = false;
            TextBoxDropDownBoundsRefresher.Enabled = true;
        }

        /// <summary>
        /// With the vertical scroll bar showing, only the amount by which the button is wider than
        /// the bar is added; without the bar, the full button width is added. E.g. a button of 18
        /// and a bar of 16 give 2, and no bar gives 18. The drop-down and the list widen by the
        /// same amount.
        /// </summary>
        private void AdjustWidthForWidestText()
        {
            int WidthModifier = 0;

            if (ListBox.ScrollBox.VerticalScrollBar.Visible == true)
            { 
                    if (TackleBox.Sizes.DropDownButtonWidth > ListBox.ScrollBox.Style.ScrollBarThickness)
                    {
                        WidthModifier = TackleBox.Sizes.DropDownButtonWidth - this.ListBox.ScrollBox.Style.ScrollBarThickness;
                    }
            }
            else
            {
                WidthModifier = TackleBox.Sizes.DropDownButtonWidth;
            }
    
            if (WidthModifier > 0)
            {
                this.TextBoxDropDown.Bounds.Width += WidthModifier;
                this.ListBox.Bounds.Width += WidthModifier;
            }
        }

        /// <summary>
        /// The popup's bounds are updated whether or not it is displayed; Calibrate refreshes it
        /// only when it is displayed.
        /// </summary>
        private void AdjustPopupWidth()
        {
            DropDownPopupBoundsRefresher.Enabled = false;
            this.DropDownPopup.Bounds.Width = this.TextBoxDropDown.Bounds.Width;
            this.DropDownPopup.VerticalOffset = 1;
            DropDownPopupBoundsRefresher.Enabled = true;
        }

        #endregion

        #region Refreshers and Setters

        private void AdjustShadow()
        {
            ShadowController.UpdateBottomRightVisible();
            Shadow.CalculateBounds();
        }

        protected override void Calibrate()
        {
            if (this.TextBoxDropDown.AutoSize.Width == true)
            {
                this.TextBoxDropDown.PaintDeck?.StartCacheMode();

                if (this.TextBox.Editing == true)
                    Shadow.Hide();
                
                CalculateWidth();
                this.TextBoxDropDown.Refresh();

                AdjustPopupWidth();
                if (this.DropDownPopup.IsDisplayed == true)
                    this.DropDownPopup.Refresh();

                if (this.TextBox.Editing == true)
                {
                    AdjustShadow();
                    Shadow.Show();
                }
                
                this.TextBoxDropDown.PaintDeck?.EndCacheMode(); 
            }
        }

        #endregion
    }
}
