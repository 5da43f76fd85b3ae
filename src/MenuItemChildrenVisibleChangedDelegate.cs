    /*
     * Receives the parent, the item, then the new bool and the old bool.
     */
    namespace quavono {
        public delegate void MenuItemChildrenVisibleChangedDelegate(MenuItem aParentMenuItem, MenuItem aMenuItem, bool aNewValue, bool aOldValue);
    }
