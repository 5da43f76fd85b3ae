        /*
         * Parameterless void callback that carries no height values.
         */
        namespace quavono {
            public delegate void MatrixRowHeightChangedDelegate();
        }
