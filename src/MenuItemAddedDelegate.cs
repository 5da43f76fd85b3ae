    /*
     * Callback that is handed a MenuItem.
     */
    namespace quavono {
        public delegate void MenuItemAddedDelegate(MenuItem aMenuItem);
    }
