    /*
     * Callback that is handed a MenuController.
     */
    namespace quavono {
        public delegate void MenuControllerEscDelegate(MenuController aMenuController);
    }
