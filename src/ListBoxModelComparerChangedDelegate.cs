    /*
     * Callback that is handed a ListBoxModel.
     */
    namespace quavono {

        public delegate void ListBoxModelComparerChangedDelegate(ListBoxModel aModel);
    }
