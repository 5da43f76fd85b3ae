    /*
     * Receives an int column index and a SortOrder, whose default value is Natural.
     */
    namespace quavono {
        public delegate void MatrixColumnSortChangedDelegate(int aColumnIndex, SortOrder aSortOrder);
    }
