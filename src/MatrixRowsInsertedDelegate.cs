        /*
         * Receives an int row index, then a MatrixRowCollection.
         */
        namespace quavono {
            public delegate void MatrixRowsInsertedDelegate(int aRowIndex, MatrixRowCollection aMatrixRows);
        }
