    /*
     * Get-only int property named RowHeight.
     */
    namespace quavono {

        public interface IGetRowHeight {
            int RowHeight { get; }
        }
    }
