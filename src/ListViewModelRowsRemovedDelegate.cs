    using System.Collections;

    namespace quavono {

        /// <summary>
        /// Passes the rows that were removed.
        /// </summary>
        public delegate void ListViewModelRowsRemovedDelegate(IList aRows);
    }
