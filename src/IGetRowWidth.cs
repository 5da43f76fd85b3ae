    /*
     * Get-only int property named RowWidth.
     */
    namespace quavono {
        public interface IGetRowWidth {
            int RowWidth { get; }
        }
    }
