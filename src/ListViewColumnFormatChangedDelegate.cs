    /*
     * Callback that receives a ListViewColumn and returns nothing.
     */
    namespace quavono {

        public delegate void ListViewColumnFormatChangedDelegate(ListViewColumn aColumn);
    }
