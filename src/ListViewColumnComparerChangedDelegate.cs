    /*
     * Callback that is handed a ListViewColumn and returns nothing.
     */
    namespace quavono {

        public delegate void ListViewColumnComparerChangedDelegate(ListViewColumn aColumn);
    }
