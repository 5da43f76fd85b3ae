    namespace quavono {
        /// <summary>
        /// Receives a Menu, then the new bool, then the old bool.
        /// </summary>
        public delegate void MenuVisibleChangedDelegate(Menu aMenu, bool aNewValue, bool aOldValue);
    }
