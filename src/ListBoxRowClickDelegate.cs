    /*
     * Callback that is handed a ListBoxRow.
     */
    namespace quavono {
        public delegate void ListBoxRowClickDelegate(ListBoxRow aRow);
    }
