/*
 * Base for bots that apply a requested size. The two-argument Go stores the size before
 * calibrating, so Calibrate can read it through NewSize.
 */
using System.Drawing;

namespace quavono
{
    public abstract class TextBoxDropDownSizeBaseBot : TextBoxDropDownBot
    {
        private Size _NewSize;

        /// <summary>
        /// The shadow handler is attached only for this one refresh, so the popup gets a vertical
        /// offset shadow exactly when it is wider than the new size; e.g. a popup of 200 and a new
        /// width of 150 give true.
        /// </summary>
        protected void RefreshDropDownPopup()
        {
            if (DropDownPopup.IsDisplayed == true)
            {
                DropDownPopup.Shadow.SetVerticalOffsetShadow += this.DropDownPopupShadowSetVerticalOffsetShadowHandler;
                DropDownPopup.Refresh();
                DropDownPopup.Shadow.SetVerticalOffsetShadow -= this.DropDownPopupShadowSetVerticalOffsetShadowHandler;
            }
        }

        private void DropDownPopupShadowSetVerticalOffsetShadowHandler(ref bool aVerticalOffsetShadow)
        {
            aVerticalOffsetShadow = (DropDownPopup.Bounds.Width > NewSize.Width);
        }

        public void Go(TextBoxDropDownController aController, Size aNewSize)
        {
            _NewSize = aNewSize;
            Go(aController);
        }

        public Size NewSize
        {
            get
            {
                return _NewSize;
            }
        }

    }
}
