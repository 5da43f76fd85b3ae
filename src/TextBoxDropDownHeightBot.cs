/*
 * Applies a requested height, passed in through NewSize, to the lens, button and text box of a
 * drop-down. It then moves an open popup and resizes the editing shadow to match.
 */
using System;

namespace quavono
{
    public class TextBoxDropDownHeightBot : TextBoxDropDownSizeBaseBot
    {
        #region Action Handlers

        private void AdjustHeight()
        {
            DropDownLens.Bounds.Height = NewSize.Height;
            DropDownButton.Bounds.Height = NewSize.Height;

            TextBoxBoundsRefresher.Enabled = true;
            TextBox.Bounds.Height = NewSize.Height;
            TextBoxBoundsRefresher.Enabled = false;
        }

        /// <summary>
        /// The top is the drop-down's current top plus the new height, minus 1, rather than the
        /// drop-down's current bottom; e.g. a top of 100 and a height of 21 give 120.
        /// </summary>
        private void AdjustPopupTop()
        {
            DropDownPopupBoundsRefresher.Enabled = false;

            int NewTop = TextBoxDropDown.CalculatedBounds.FormScrolled.Top + NewSize.Height; 
            --NewTop;
            DropDownPopup.Bounds.Top = NewTop;
            
            DropDownPopupBoundsRefresher.Enabled = true;
        }

        private void AdjustShadow()
        {
            Shadow.Bounds.Height = NewSize.Height;
        }

        #endregion

        #region Refreshers and Setters

        protected override void Calibrate()
        {
            TextBoxDropDown.PaintDeck?.StartCacheMode();

            // The shadow is hidden and shown again only while editing.
            if (TextBox.Editing == true)
                Shadow.Hide();

            AdjustHeight();
            
            if (DropDownPopup.IsDisplayed == true)
            {
                AdjustPopupTop();
                DropDownPopup.Refresh();
            }
            
            if (TextBox.Editing == true)
            {
                AdjustShadow();
                Shadow.Show();
            }
            
            TextBoxDropDown.PaintDeck?.EndCacheMode();
        }
        #endregion
    }
}
