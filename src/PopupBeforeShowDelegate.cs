    namespace quavono {

        /// <summary>
        /// Callback that receives a Popup and returns nothing.
        /// </summary>
        public delegate void PopupBeforeShowDelegate(Popup aPopup);
    }
