    /*
     * Has the same shape as MenuControllerNextDelegate, but is a distinct type.
     */
    namespace quavono {

        public delegate void MenuControllerPreviousDelegate(MenuController aMenuController);
    }
