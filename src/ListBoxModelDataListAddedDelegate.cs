    /*
     * Passes a non-generic IList, so the rows arrive as untyped objects.
     */
    using System.Collections;

    namespace quavono {

        public delegate void ListBoxModelDataListAddedDelegate(IList aRows);
    }
