    /*
     * Callback that is handed a ListBoxModel.
     */
    namespace quavono {

        public delegate void ListBoxModelFormatChangedDelegate(ListBoxModel aModel);
    }
