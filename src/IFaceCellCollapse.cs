        /*
         * Collapse and Expand take the same pair of arguments, a CellStrand and then a Cell.
         */
        namespace quavono {
            public interface IFaceCellCollapse {
                void Collapse(CellStrand aCellStrand, Cell aCell);
                void Expand(CellStrand aCellStrand, Cell aCell);
            }
        }
