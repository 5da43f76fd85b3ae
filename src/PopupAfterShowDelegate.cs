    namespace quavono {

        /// <summary>
        /// Callback that receives a Popup and returns nothing.
        /// </summary>
        public delegate void PopupAfterShowDelegate(Popup aPopup);
    }
