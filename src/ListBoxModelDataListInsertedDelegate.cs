    /*
     * Receives an int row index plus a non-generic IList of rows.
     */
    using System.Collections;

    namespace quavono {
        public delegate void ListBoxModelDataListInsertedDelegate(int aRowIndex, IList aRows);
    }
