    /*
     * Receives an int row index plus a non-generic IList of rows.
     */
    using System.Collections;

    namespace quavono {

        /// <summary>
        /// Passes a non-generic IList, so the rows arrive as untyped objects.
        /// </summary>
        public delegate void ListViewModelRowsInsertedDelegate(int aRowIndex, IList aRows);
    }
