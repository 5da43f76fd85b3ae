    /*
     * The height arrives by ref, so whatever the implementer assigns is visible to the caller.
     */
    namespace quavono {
        public interface IBeforeHeightChanged {
            void BeforeChange(ref int aHeight);
        }
    }
