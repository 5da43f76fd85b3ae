        /*
         * Maps a MatrixRow to an int through GetRowIndex.
         */
        namespace quavono {
            public interface IGetRowIndex {
                int GetRowIndex(MatrixRow aMatrixRow);
            }
        }
