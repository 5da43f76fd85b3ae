    /*
     * Callback that is handed a ListViewColumn.
     */
    namespace quavono {

        public delegate void ListViewColumnAddedDelegate(ListViewColumn aColumn);
    }
