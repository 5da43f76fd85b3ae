    namespace quavono {

        /// <summary>
        /// Callback that is handed a PopupMenuModel.
        /// </summary>
        public delegate void PopupMenuModelBeforeDisplayedDelegate(PopupMenuModel aPopupMenuModel);
    }
