    /*
     * Contract for types that expose a Colorizer through a get-only property.
     */
    namespace quavono {
        public interface IColorizer {
            Colorizer Colorizer { get; }
        }
    }
