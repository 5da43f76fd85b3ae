    /*
     * Single callback handed only a CellStrand, with no Cell, unlike ICellStrandCreated.
     */
    namespace quavono {
        public interface ICellStrandDivisionCallback {
            void StrandCreated(CellStrand aStrand);
        }
    }
