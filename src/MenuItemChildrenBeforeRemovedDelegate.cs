    /*
     * Receives the parent MenuItem, then the MenuItem, and returns nothing.
     */
    namespace quavono {

        public delegate void MenuItemChildrenBeforeRemovedDelegate(MenuItem aParentMenuItem, MenuItem aMenuItem);
    }
