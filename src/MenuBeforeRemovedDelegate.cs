    /*
     * Callback that is handed a Menu.
     */
    namespace quavono {
        public delegate void MenuBeforeRemovedDelegate(Menu aMenu);
    }
