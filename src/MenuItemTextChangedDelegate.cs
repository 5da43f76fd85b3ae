    namespace quavono {
        /// <summary>
        /// Callback that is handed the MenuItem concerned.
        /// </summary>
        public delegate void MenuItemTextChangedDelegate(MenuItem aMenuItem);
    }
