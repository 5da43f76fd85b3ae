    /*
     * One parameterless Complete method that returns nothing.
     */
    namespace quavono {
        public interface IFormResizeComplete {
            void Complete();
        }
    }
