    namespace quavono {

        /// <summary>
        /// Callback that is handed a Control and returns nothing.
        /// </summary>
        public delegate void RightMouseUpDelegate(Control aControl);
    }
