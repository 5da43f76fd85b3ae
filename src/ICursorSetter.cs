    /*
     * Contract for types that expose a CursorSetter through a get-only property.
     */
    namespace quavono {
        public interface ICursorSetter {
            CursorSetter CursorSetter { get; }
        }
    }
