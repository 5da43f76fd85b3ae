/*
 * Sets the list box and popup heights from the number of list items, capped by the drop-down's
 * DropDownCount, and refreshes the popup if it is open.
 */
using System;

namespace quavono
{
    public class TextBoxDropDownDropDownCountBot : TextBoxDropDownBot
    {
        #region Action Handlers

        /// <summary>
        /// Example: 25 items, a DropDownCount of 8 and a row height of 16 give a list of 128 and a
        /// popup of 130. An empty model or no model gives one row. The popup refresher is off while
        /// both heights change.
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


        protected override void Calibrate()
        {
            this.ListBox.ParentCalibrating = true;
            CalculatePopupHeight();
            if (this.DropDownPopup.IsDisplayed == true)
                this.DropDownPopup.Refresh();
            this.ListBox.ParentCalibrating = false;

        }

        #endregion

    }
}
