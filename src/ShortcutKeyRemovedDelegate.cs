    namespace quavono {
        /// <summary>
        /// Has the same shape as ShortcutKeyAddedDelegate, but is a distinct type.
        /// </summary>
        public delegate void ShortcutKeyRemovedDelegate(MenuItem aMenuItem);
    }
