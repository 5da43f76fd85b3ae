    /*
     * Receives an int index first, then a MenuItem.
     */
    namespace quavono {

        public delegate void MenuItemBeforeInsertedDelegate(int aIndex, MenuItem aMenuItem);
    }
