        /*
         * Callback that receives a MatrixColumn and returns nothing.
         */
        namespace quavono {
            public delegate void MatrixColumnWidthChangedDelegate(MatrixColumn aColumn);
        }
