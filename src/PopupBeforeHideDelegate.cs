    namespace quavono {

        /// <summary>
        /// Callback that is handed the Popup concerned.
        /// </summary>
        public delegate void PopupBeforeHideDelegate(Popup aPopup);
    }
