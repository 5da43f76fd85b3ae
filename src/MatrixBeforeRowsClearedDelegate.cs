        /*
         * Parameterless void callback that carries no row data.
         */
        namespace quavono {
            public delegate void MatrixBeforeRowsClearedDelegate();
        }
