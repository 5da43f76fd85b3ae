    namespace quavono {
        /// <summary>
        /// Callback that is handed a Popup.
        /// </summary>
        public delegate void PopupBeforeDeparentedDelegate(Popup aPopup);
    }
