    namespace quavono {

        /// <summary>
        /// Callback that receives a MenuItem and returns nothing.
        /// </summary>
        public delegate void MenuItemSelectedDelegate(MenuItem aMenuItem);
    }
