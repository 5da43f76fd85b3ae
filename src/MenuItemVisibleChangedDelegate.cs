    namespace quavono {
        /// <summary>
        /// Receives a MenuItem, then the new bool, then the old bool.
        /// </summary>
        public delegate void MenuItemVisibleChangedDelegate(MenuItem aMenuItem, bool aNewValue, bool aOldValue);
    }
