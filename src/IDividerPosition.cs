    /*
     * Read-write int Position; the contract places no range on it.
     */
    namespace quavono {

        public interface IDividerPosition {
            int Position { get; set; }
        }
    }
