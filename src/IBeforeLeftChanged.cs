    /*
     * The int is passed by ref; any value the implementer writes goes back to the caller.
     */
    namespace quavono {
        public interface IBeforeLeftChanged {
            void BeforeChange(ref int aLeft);
        }
    }
