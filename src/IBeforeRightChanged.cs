    /*
     * The right value is passed by ref, so the implementer can replace it for the caller.
     */
    namespace quavono {
        public interface IBeforeRightChanged {
            void BeforeChange(ref int aRight);
        }
    }
