        /*
         * Callback that receives only an int column index.
         */
        namespace quavono {
            public delegate void MatrixColumnFormatChangedDelegate(int aColumnIndex);
        }
