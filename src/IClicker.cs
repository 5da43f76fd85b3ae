    /*
     * Contract for types that expose a Clicker through a get-only property.
     */
    namespace quavono {
        public interface IClicker {
            Clicker Clicker { get; }
        }
    }
