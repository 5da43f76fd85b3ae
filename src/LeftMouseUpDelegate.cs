    /*
     * Callback that is handed a Control and returns nothing.
     */
    namespace quavono {

        public delegate void LeftMouseUpDelegate(Control aControl);
    }
