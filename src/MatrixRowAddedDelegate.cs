        /*
         * Callback that is handed a MatrixRow.
         */
        namespace quavono {
            public delegate void MatrixRowAddedDelegate(MatrixRow aMatrixRow);
        }
