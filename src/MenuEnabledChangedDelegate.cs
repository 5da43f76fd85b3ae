    /*
     * Receives a Menu, then the new bool, then the old bool.
     */
    namespace quavono {
        public delegate void MenuEnabledChangedDelegate(Menu aMenu, bool aNewValue, bool aOldValue);
    }
