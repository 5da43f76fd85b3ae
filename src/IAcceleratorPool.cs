    /*
     * Contract for types that expose an AcceleratorPool through a get-only property.
     */
    namespace quavono {
        public interface IAcceleratorPool {
            AcceleratorPool AcceleratorPool { get; }
        }
    }
