    /*
     * Receives a MenuItemModelChangedEvents object through a single setter method.
     */
    namespace quavono {
        public interface ISetMenuItemModelChangedEvents {
            void SetMenuItemModelChangedEvents(MenuItemModelChangedEvents aMenuItemModelChangedEvents);
        }
    }
