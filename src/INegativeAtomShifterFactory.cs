        /*
         * Builds a NegativeAtomShifter from a SqueezeAtom, a Cell, an int cell index and a
         * CellBoundsModel.
         */
        namespace quavono {
            public interface INegativeAtomShifterFactory {
                NegativeAtomShifter CreateShifter(SqueezeAtom aLocationAtom, Cell aCell, int aCellIndex, CellBoundsModel aCellBoundsModel);
            }
        }
