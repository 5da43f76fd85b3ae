    /*
     * Callback that is handed a ListView.
     */
    namespace quavono {
        public delegate void ListViewSelectionChangedDelegate(ListView aListView);
    }
