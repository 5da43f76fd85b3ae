    namespace quavono {

        /// <summary>
        /// Receives a PopupShadow rather than a Popup, and returns nothing.
        /// </summary>
        public delegate void PopupBeforeShadowParentedDelegate(PopupShadow aPopupShadow);
    }
