        /*
         * Maps a MatrixColumn to an int through GetColumnLeft.
         */
        namespace quavono {
            public interface IGetColumnLeft {
                int GetColumnLeft(MatrixColumn aMatrixColumn);
            }
        }
