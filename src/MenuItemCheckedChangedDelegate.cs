    /*
     * Callback that is handed a MenuItem.
     */
    namespace quavono {
        public delegate void MenuItemCheckedChangedDelegate(MenuItem aMenuItem);
    }
