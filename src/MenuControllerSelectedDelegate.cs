    /*
     * Receives a MenuController followed by a MenuItem.
     */
    namespace quavono {

        public delegate void MenuControllerSelectedDelegate(MenuController aMenuController, MenuItem aMenuItem);
    }
