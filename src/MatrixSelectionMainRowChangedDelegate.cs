        /*
         * Receives the new MatrixRow first, then the old one.
         */
        namespace quavono {
            public delegate void MatrixSelectionMainRowChangedDelegate(MatrixRow aNewRow, MatrixRow aOldRow);
        }
