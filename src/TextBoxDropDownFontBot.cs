/*
 * Applies the drop-down's font to its text box and list box, then resizes the drop-down and its
 * popup to match. With auto-size on, it runs the height bot, the width bot or both on the same
 * controller; otherwise it just refreshes the drop-down. The popup height is then recomputed and
 * the popup refreshed if open, all inside a single cache-mode and ParentCalibrating bracket.
 */
using System;
using System.Drawing;

namespace quavono
{
    public class TextBoxDropDownFontBot : TextBoxDropDownBot
    {
        #region Action Handlers

        /// <summary>
        /// When both dimensions auto-size, height runs before width. Each bot is a new instance
        /// whose Go reloads the parts from the controller and calibrates at once.
        /// </summary>
        private void AutoSizeTextBoxDropDown()
        {
            if ((this.TextBoxDropDown.AutoSize.Height == true) && (this.TextBoxDropDown.AutoSize.Width == true))
            {
                TextBoxDropDownAutoHeightBot AutoHeightBot = new TextBoxDropDownAutoHeightBot();
                TextBoxDropDownAutoWidthBot AutoWidthBot = new TextBoxDropDownAutoWidthBot();

                AutoHeightBot.Go(this.Controller);
                AutoWidthBot.Go(this.Controller);
                // there is some performance hit here b/c we refresh the
                // controller twice
            }
            else if (this.TextBoxDropDown.AutoSize.Height == true)
            {
                TextBoxDropDownAutoHeightBot AutoHeightBot = new TextBoxDropDownAutoHeightBot();

                AutoHeightBot.Go(this.Controller);
            }
            else if (this.TextBoxDropDown.AutoSize.Width == true)
            {
                TextBoxDropDownAutoWidthBot AutoWidthBot = new TextBoxDropDownAutoWidthBot();

                AutoWidthBot.Go(this.Controller);
            }
        }


                
        /// <summary>
        /// Uses the same rule as the drop-down count bot: items are capped at DropDownCount, at
        /// least one row is shown, and the popup is 2 taller than the list.
        /// </summary>
        private void CalculatePopupHeight()
        {
            if (this.ListBox != null)
            {
                DropDownPopupBoundsRefresher.Enabled = false;
                if (this.ListBox.Model != null)
                {
                    int DataCount = this.ListBox.Model.GetData().Count;

                    if (DataCount > this.TextBoxDropDown.DropDownCount)
                        DataCount = this.TextBoxDropDown.DropDownCount;
                    else if (DataCount == 0)
                        DataCount = 1;

                    this.ListBox.Bounds.Height = DataCount * this.ListBox.RowHeight;
                }
                else
                {
                    this.ListBox.Bounds.Height = this.ListBox.RowHeight;
                }
                this.DropDownPopup.Bounds.Height = this.ListBox.Bounds.Height + 2; // 2 is for vertical border
                DropDownPopupBoundsRefresher.Enabled = true;
            }
        }

        #endregion

        #region Refreshers and Setters


        /// <summary>
        /// Both ParentCalibrating flags are set before the fonts are assigned and are cleared near
        /// the end, with cache mode ending last.
        /// </summary>
        protected override void Calibrate()
        {
            this.TextBoxDropDown.PaintDeck?.StartCacheMode();
            this.TextBox.Controller.ParentCalibrating = true;
            this.ListBox.ParentCalibrating = true;

            this.TextBox.Font = this.TextBoxDropDown.Font;
            this.ListBox.Font = this.TextBoxDropDown.Font;

            if (this.TextBoxDropDown.AutoSize.IsOn)
                AutoSizeTextBoxDropDown();
            else
                this.TextBoxDropDown.Refresh();

            CalculatePopupHeight();
            if (this.DropDownPopup.IsDisplayed == true)
                this.DropDownPopup.Refresh();
            this.ListBox.ParentCalibrating = false;

            this.TextBox.Controller.ParentCalibrating = false;
            this.TextBoxDropDown.PaintDeck?.EndCacheMode();   
        }

        #endregion
    }
}
