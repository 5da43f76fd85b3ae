/*
 * Sizes a text box drop-down to the measured height of its inner text box and applies that height
 * to the lens, button and drop-down. It then realigns an open popup and the editing shadow.
 * Calibrate does nothing unless height auto-sizing is on.
 */
using System;

namespace quavono
{
    public class TextBoxDropDownAutoHeightBot : TextBoxDropDownBot
    {
        #region Action Handlers

        /// <summary>
        /// Turning AutoSize.Height on and then off leaves the text box at its measured height in
        /// Bounds.Height, which is then copied to the other parts. The drop-down's bounds refresher
        /// is held off until all of them are set.
        /// </summary>
        private void CalculateHeight()
        {
            TextBoxDropDownBoundsRefresher.Enabled = false;
            
            this.TextBox.AutoSize.Height = true;
            this.TextBox.AutoSize.Height = false;

            int NewHeight = this.TextBox.Bounds.Height;

            this.DropDownLens.Bounds.Height = NewHeight;
            this.DropDownButton.Bounds.Height = NewHeight;
            this.TextBoxDropDown.Bounds.Height = NewHeight;

            TextBoxDropDownBoundsRefresher.Enabled = true;
        }

        /// <summary>
        /// Places the popup one pixel above the drop-down's scrolled bottom edge, so the two
        /// overlap by one row; e.g. a bottom of 120 gives a top of 119.
        /// </summary>
        private void AdjustPopupTop()
        {
            DropDownPopupBoundsRefresher.Enabled = false;
            
            int NewTop = this.TextBoxDropDown.CalculatedBounds.FormScrolled.Bottom;
            
            --NewTop;
            this.DropDownPopup.Bounds.Top = NewTop;
            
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
            // Runs on the AutoSize.Height flag.
            if (this.TextBoxDropDown.AutoSize.Height == true)
            {
                this.TextBoxDropDown.PaintDeck?.StartCacheMode();

                // While editing, the shadow is hidden before resizing and is recomputed and shown
                // again afterwards.
                if (this.TextBox.Editing == true)
                    Shadow.Hide();

                CalculateHeight();
                this.TextBoxDropDown.Refresh();

                if (this.DropDownPopup.IsDisplayed == true)
                {
                    AdjustPopupTop();
                    this.DropDownPopup.Refresh();
                }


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
