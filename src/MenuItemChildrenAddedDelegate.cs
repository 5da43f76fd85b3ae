    /*
     * Receives the parent MenuItem first, then the child MenuItem.
     */
    namespace quavono {

        public delegate void MenuItemChildrenAddedDelegate(MenuItem aParentMenuItem, MenuItem aMenuItem);
    }
