    /*
     * The top value is passed by ref; a handler's replacement reaches the caller.
     */
    namespace quavono {
        public interface IBeforeTopChanged {
            void BeforeChange(ref int aTop);
        }
    }
