        /*
         * Has the same shape as MatrixCellClickDelegate, but is a distinct type.
         */
        namespace quavono {
            public delegate void MatrixCellDoubleClickDelegate(MatrixCell aMatrixCell);
        }
