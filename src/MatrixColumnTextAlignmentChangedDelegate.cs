    /*
     * Callback that is handed a MatrixColumn.
     */
    namespace quavono {

        public delegate void MatrixColumnTextAlignmentChangedDelegate(MatrixColumn aColumn);
    }
