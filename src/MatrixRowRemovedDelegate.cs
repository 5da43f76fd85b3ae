        /*
         * Callback that is handed the MatrixRow concerned.
         */
        namespace quavono {
            public delegate void MatrixRowRemovedDelegate(MatrixRow aMatrixRow);
        }
