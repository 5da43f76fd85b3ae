    /*
     * Callback that is handed the ListViewColumn concerned.
     */
    namespace quavono {

        public delegate void ListViewColumnRemovedDelegate(ListViewColumn aColumn);
    }
