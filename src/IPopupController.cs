    /*
     * ShowPopup and HidePopup each take a Popup.
     */
    namespace quavono {
        public interface IPopupController {
            void ShowPopup(Popup aPopup);
            void HidePopup(Popup aPopup);
        }
    }
