    /*
     * Contract for types that expose a Children object through a get-only property.
     */
    namespace quavono {
        public interface IChildren {
            Children Children { get; }
        }
    }
