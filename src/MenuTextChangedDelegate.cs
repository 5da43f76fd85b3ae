    namespace quavono {
        /// <summary>
        /// Callback that is handed a Menu.
        /// </summary>
        public delegate void MenuTextChangedDelegate(Menu aMenu);
    }
