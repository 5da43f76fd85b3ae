    /*
     * Callback that is handed a ListBox.
     */
    namespace quavono {
        public delegate void ListBoxSelectionChangedDelegate(ListBox aListBox);
    }
