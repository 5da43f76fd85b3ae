        /*
         * Callback that is handed a MatrixRowCollection.
         */
        namespace quavono {
            public delegate void MatrixRowsAddedDelegate(MatrixRowCollection aMatrixRows);
        }
