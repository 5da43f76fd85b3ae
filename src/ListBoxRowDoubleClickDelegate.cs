    /*
     * Has the same shape as ListBoxRowClickDelegate, but is a distinct, non-convertible type.
     */
    namespace quavono {
        public delegate void ListBoxRowDoubleClickDelegate(ListBoxRow aRow);
    }
