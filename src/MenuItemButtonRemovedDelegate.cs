    /*
     * Callback that receives a MenuItemButton and returns nothing.
     */
    namespace quavono {

        public delegate void MenuItemButtonRemovedDelegate(MenuItemButton aMenuItemButton);
    }
