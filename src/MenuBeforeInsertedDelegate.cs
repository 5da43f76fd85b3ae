    /*
     * Receives an int index first, then a Menu.
     */
    namespace quavono {
        public delegate void MenuBeforeInsertedDelegate(int aIndex, Menu aMenu);
    }
