    namespace quavono {
        /// <summary>
        /// Receives an int index first, then a MenuItem.
        /// </summary>
        public delegate void MenuItemInsertedDelegate(int aIndex, MenuItem aMenuItem);
    }
