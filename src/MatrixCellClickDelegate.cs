        /*
         * Callback that is handed a MatrixCell.
         */
        namespace quavono {
            public delegate void MatrixCellClickDelegate(MatrixCell aMatrixCell);
        }
