        /*
         * Callback that receives a MatrixCell and returns nothing.
         */
        namespace quavono {
            public delegate void MatrixCellCreatedDelegate(MatrixCell aMatrixCell);
        }
