        /*
         * Callback that receives a MatrixRowCollection and returns nothing.
         */
        namespace quavono {
            public delegate void MatrixRowsRemovedDelegate(MatrixRowCollection aMatrixRows);
        }
