    /*
     * Callback that receives a MenuItem and returns nothing.
     */
    namespace quavono {
        public delegate void MenuItemAfterRemovedDelegate(MenuItem aMenuItem);
    }
