    /*
     * Two callbacks, Added and Removed, each handed the Cell concerned.
     */
    namespace quavono {
        public interface ICellCollectionChangeCallback {
            void Added(Cell aCell);
            void Removed(Cell aCell);
        }
    }
