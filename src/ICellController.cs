    /*
     * Initialize receives a Cell; Finalize takes nothing and returns nothing.
     */
    namespace quavono {
        public interface ICellController {
            void Initialize(Cell aCell);
            void Finalize();
        }
    }
