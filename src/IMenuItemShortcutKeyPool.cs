    /*
     * Exposes a MenuItemShortcutKeyPool through a get-only property named ShortcutKeyPool.
     */
    namespace quavono {
        public interface IMenuItemShortcutKeyPool {
            MenuItemShortcutKeyPool ShortcutKeyPool { get; }
        }
    }
