    /*
     * Callback that receives an int row index first, then an object.
     */
    namespace quavono {

        public delegate void ListViewModelRowInsertedDelegate(int aRowIndex, object aData);
    }
