    /*
     * Contract for types that expose a ZOrder through a get-only property.
     */
    namespace quavono {
        public interface IZOrder {
            ZOrder ZOrder { get; }
        }
    }
