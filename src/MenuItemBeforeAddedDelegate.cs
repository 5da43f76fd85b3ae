    /*
     * Callback that receives the MenuItem concerned.
     */
    namespace quavono {

        public delegate void MenuItemBeforeAddedDelegate(MenuItem aMenuItem);
    }
