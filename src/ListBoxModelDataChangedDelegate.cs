    /*
     * Callback that receives an int row index first, then an object.
     */
    namespace quavono {

        public delegate void ListBoxModelDataChangedDelegate(int aRowIndex, object aData);
    }
