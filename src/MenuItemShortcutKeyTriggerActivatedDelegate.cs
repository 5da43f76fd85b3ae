    namespace quavono {

        /// <summary>
        /// Callback that is handed a MenuItemShortcutKeyTrigger.
        /// </summary>
        public delegate void MenuItemShortcutKeyTriggerActivatedDelegate(MenuItemShortcutKeyTrigger aTrigger);
    }
