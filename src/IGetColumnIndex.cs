        /*
         * Maps a MatrixColumn to an int through GetColumnIndex.
         */
        namespace quavono {
            public interface IGetColumnIndex {
                int GetColumnIndex(MatrixColumn aMatrixColumn);
            }
        }
