    /*
     * Single callback that is handed both a Cell and a CellStrand.
     */
    namespace quavono {
        public interface ICellStrandCreated {
            void StrandCreated(Cell aCell, CellStrand aCellStrand);
        }
    }
