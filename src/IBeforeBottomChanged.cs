    /*
     * Passes the int by ref, so a change made by the implementer reaches the caller.
     */
    namespace quavono {
        public interface IBeforeBottomChanged {
            void BeforeChange(ref int aBottom);
        }
    }
