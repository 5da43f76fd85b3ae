    /*
     * Callback that is handed a ListViewModel and returns nothing.
     */
    namespace quavono {

        public delegate void InitializeListViewDelegate(ListViewModel aModel);
    }
