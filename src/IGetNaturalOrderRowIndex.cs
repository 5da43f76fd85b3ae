        /*
         * Has the same GetRowIndex signature as IGetRowIndex, so explicit implementation is needed
         * to keep the two apart.
         */
        namespace quavono {
            public interface IGetNaturalOrderRowIndex {
                int GetRowIndex(MatrixRow aMatrixRow);
            }
        }
