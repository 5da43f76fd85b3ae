/*
 * Widens the drop-down's popup to fit the widest list entry while the drop-down keeps its own
 * width. It then chooses the popup's vertical offset by comparing the two widths. Calibrate runs
 * only when AutoWidthPopup is on.
 */
using System;

namespace quavono
{
    public class TextBoxDropDownAutoWidthPopupBot : TextBoxDropDownBot
    {
        #region Action Handlers

        private void CalculateListBoxWidth()
        {
            TextBoxDropDownBoundsRefresher.Enabled = false;
            this.ListBox.ParentCalibrating = true;

            this.ListBox.AutoWidth = true; // gives us the widest text
            this.ListBox.AutoWidth = false;

            AdjustWidthForWidestText();

            this.ListBox.ParentCalibrating = false;
            TextBoxDropDownBoundsRefresher.Enabled = true;
        }

        /// <summary>
        /// Uses the same modifier as the auto-width case, but only the list box grows; e.g. with no
        /// scroll bar and an 18-pixel button, 18 is added to the list width.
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
                this.ListBox.Bounds.Width += WidthModifier;
            }
        }

        private void SetPopupWidth()
        {
            DropDownPopupBoundsRefresher.Enabled = false;
            // A list of 150 gives a popup of 152.
            this.DropDownPopup.Bounds.Width = this.ListBox.Bounds.Width + 2;
            DropDownPopupBoundsRefresher.Enabled = true;
        }

        private void AdjustPopupVerticalOffset()
        {
            // If Popup width is less than or equal to TextBox width,
            // position Popup against bottom of TextBox.
            // Otherwise, drawing issues result.
            if (DropDownPopup.Bounds.Width <= TextBoxDropDown.Bounds.Width)
            {
                DropDownPopup.VerticalOffset = 1;
            }
            else
            {
                DropDownPopup.VerticalOffset = 0;
            }
        }

        #endregion

        #region Refreshers and Setters

        protected override void Calibrate()
        {
            if (this.TextBoxDropDown.AutoWidthPopup == true)
            {
                this.TextBoxDropDown.PaintDeck?.StartCacheMode();

                if (this.TextBox.Editing == true)
                    Shadow.Hide();

                CalculateListBoxWidth();

                SetPopupWidth();
                AdjustPopupVerticalOffset();
                if (this.DropDownPopup.IsDisplayed == true)
                    this.DropDownPopup.Refresh();

                // While editing, only the shadow's bottom-right visibility is updated before the
                // shadow is shown again. When not editing, the drop-down itself is refreshed
                // instead.
                if (this.TextBox.Editing == true)
                {
                    ShadowController.UpdateBottomRightVisible();
                    Shadow.Show();
                }

                if (this.TextBox.Editing == false)
                    TextBoxDropDown.Refresh();

                this.TextBoxDropDown.PaintDeck?.EndCacheMode(); 
            }
        }

        #endregion
    }
}
