    /*
     * Receives the parent MenuItem first, then the MenuItem.
     */
    namespace quavono {

        public delegate void MenuItemChildrenAfterRemovedDelegate(MenuItem aParentMenuItem, MenuItem aMenuItem);
    }
