    /*
     * Callback that is handed a ListBoxModelDataChangeCollection.
     */
    namespace quavono {

        public delegate void ListBoxModelDataListChangedDelegate(ListBoxModelDataChangeCollection aValueChanges);
    }
