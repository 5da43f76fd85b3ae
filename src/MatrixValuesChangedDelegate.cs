        /*
         * Callback that is handed a MatrixCellCollection.
         */
        namespace quavono {
            public delegate void MatrixValuesChangedDelegate(MatrixCellCollection aMatrixCells);
        }
