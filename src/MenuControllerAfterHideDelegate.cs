    /*
     * Callback that is handed a MenuController.
     */
    namespace quavono {

        public delegate void MenuControllerAfterHideDelegate(MenuController aMenuController);
    }
