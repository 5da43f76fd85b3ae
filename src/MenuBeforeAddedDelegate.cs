    /*
     * Callback that is handed a Menu and returns nothing.
     */
    namespace quavono {
        public delegate void MenuBeforeAddedDelegate(Menu aMenu);
    }
