        /*
         * Contract for types that expose a Bounds object through a get-only property.
         */
        namespace quavono {
            public interface IBounds {
                Bounds Bounds { get; }    
            }
        }
