    /*
     * aSelectedData is a ref object, so a handler can substitute the data and later handlers see
     * the replacement.
     */
    namespace quavono {
        public delegate void ListBoxBeforeSelectedDataChangedDelegate(ListBox aListBox, ref object aSelectedData);
    }
