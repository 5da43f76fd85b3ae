    /*
     * Callback that receives the Menu concerned.
     */
    namespace quavono {
        public delegate void MenuBeforeDisplayedDelegate(Menu aMenu);
    }
