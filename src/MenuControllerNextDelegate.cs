    /*
     * Callback that receives a MenuController and returns nothing.
     */
    namespace quavono {

        public delegate void MenuControllerNextDelegate(MenuController aMenuController);
    }
