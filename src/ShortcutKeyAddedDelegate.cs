    namespace quavono {

        /// <summary>
        /// Callback that is handed a MenuItem.
        /// </summary>
        public delegate void ShortcutKeyAddedDelegate(MenuItem aMenuItem);
    }
