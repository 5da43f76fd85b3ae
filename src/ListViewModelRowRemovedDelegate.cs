    /*
     * Callback that is handed a single untyped object.
     */
    namespace quavono {

        public delegate void ListViewModelRowRemovedDelegate(object aData);
    }
