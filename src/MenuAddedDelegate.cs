    /*
     * Callback that is handed a Menu.
     */
    namespace quavono {
        public delegate void MenuAddedDelegate(Menu aMenu);
    }
