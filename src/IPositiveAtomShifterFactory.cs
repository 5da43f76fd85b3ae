        /*
         * Builds a PositiveAtomShifter from a SqueezeAtom, a Cell, an int cell index and a
         * CellBoundsModel.
         */
        namespace quavono {
            public interface IPositiveAtomShifterFactory {
                PositiveAtomShifter CreateShifter(SqueezeAtom aLocationAtom, Cell aCell, int aCellIndex, CellBoundsModel aCellBoundsModel);
            }
        }
