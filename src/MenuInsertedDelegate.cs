    /*
     * Receives an int index first, then a Menu.
     */
    namespace quavono {
        public delegate void MenuInsertedDelegate(int aIndex, Menu aMenu);
    }
