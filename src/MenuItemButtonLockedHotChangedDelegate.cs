    /*
     * Receives a MenuItemButton, then the new bool, then the old bool.
     */
    namespace quavono {

        public delegate void MenuItemButtonLockedHotChangedDelegate(MenuItemButton aMenuItemButton, bool aNewLockedHot, bool aOldLockedHot);
    }
