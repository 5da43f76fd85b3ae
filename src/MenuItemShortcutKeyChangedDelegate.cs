    namespace quavono {
        /// <summary>
        /// Receives a MenuItem, then the new ShortcutKey, then the old one.
        /// </summary>
        public delegate void MenuItemShortcutKeyChangedDelegate(MenuItem aMenuItem, ShortcutKey aNewShortcutKey, ShortcutKey aOldShortcutKey);
    }
