    /*
     * Callback that receives an int row index, then the object.
     */
    namespace quavono {

        public delegate void ListBoxModelDataInsertedDelegate(int aRowIndex, object aData);
    }
