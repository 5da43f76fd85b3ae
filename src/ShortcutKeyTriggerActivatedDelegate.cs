    namespace quavono {
        /// <summary>
        /// Callback that is handed a ShortcutKeyTrigger.
        /// </summary>
        public delegate void ShortcutKeyTriggerActivatedDelegate(ShortcutKeyTrigger aTrigger);
    }
