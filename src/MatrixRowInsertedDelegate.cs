        /*
         * Callback that receives an int row index, then a MatrixRow.
         */
        namespace quavono {
            public delegate void MatrixRowInsertedDelegate(int aRowIndex, MatrixRow aMatrixRow);
        }
