    /*
     * Callback type that takes no arguments and returns nothing.
     */
    namespace quavono {

        public delegate void ListBoxModelDataClearedDelegate();
    }
