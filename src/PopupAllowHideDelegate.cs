    namespace quavono {

        /// <summary>
        /// aAllowHidePopup is a ref bool, so each handler sees the value left by the one before it.
        /// </summary>
        public delegate void PopupAllowHideDelegate(Popup aPopup, ref bool aAllowHidePopup);
    }
