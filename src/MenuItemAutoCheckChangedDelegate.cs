    /*
     * Callback that is handed a MenuItem and returns nothing.
     */
    namespace quavono {

        public delegate void MenuItemAutoCheckChangedDelegate(MenuItem aMenuItem);
    }
