    /*
     * The int index comes last here, unlike MenuItemInsertedDelegate, where it comes first.
     */
    namespace quavono {

        public delegate void MenuItemChildrenInsertedDelegate(MenuItem aParentMenuItem, MenuItem aMenuItem, int aIndex);
    }
