        /*
         * Parameterless void callback; handlers read the selection themselves.
         */
        namespace quavono {
            public delegate void MatrixSelectionChangedDelegate();
        }
