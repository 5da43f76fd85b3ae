    /*
     * Callback that receives a MenuController and returns nothing.
     */
    namespace quavono {

        public delegate void MenuControllerBeforeShowDelegate(MenuController aMenuController);
    }
