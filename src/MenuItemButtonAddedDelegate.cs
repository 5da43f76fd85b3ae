    /*
     * Callback that is handed a MenuItemButton.
     */
    namespace quavono {

        public delegate void MenuItemButtonAddedDelegate(MenuItemButton aMenuItemButton);
    }
