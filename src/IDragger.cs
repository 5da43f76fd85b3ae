    /*
     * Contract for types that expose a Dragger through a get-only property.
     */
    namespace quavono {
        public interface IDragger {
            Dragger Dragger { get; }
        }
    }
