    /*
     * Receives a MenuItemShortcutKeyPool through a single setter method.
     */
    namespace quavono {
        public interface ISetShortcutKeyPool {
            void SetShortcutKeyPool(MenuItemShortcutKeyPool aShortcutKeyPool);
        }
    }
