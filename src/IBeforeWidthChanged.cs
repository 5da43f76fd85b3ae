    /*
     * The width is passed by ref, so the implementer can overwrite the caller's value.
     */
    namespace quavono {
        public interface IBeforeWidthChanged {
            void BeforeChange(ref int aWidth);
        }
    }
